/*
 * Records a visit to a message by calling the Oracle stored procedure Messageuservisit_I, then
 * returns the procedure's result flag and message text in a new Hashtable under the keys On_Result
 * and OperateInfo.
 */
using System;
using System.Collections;
using System.Data.OracleClient;
using System.Data;
using TALRENIX.Oracle.Data;
///


// ========== 程序功能及作用说明 =====================================
// 程序功能：大学通知数据访问类
// ======================================================================
///


namespace TALRENIX.LMS.DataAccess.Oracle.UniversityNotice
{
    public class UniversityNoticeDataAccess
    {
        /// <summary>
        /// 将登陆者信息写入 Messageuservisit 表
        /// </summary>
        /// <param name="ht">包含 MessageID LoginName RoleID</param>
        /// <returns>包含 On_Result OperateInfo</returns>
        public Hashtable InsertMessageuservisit(Hashtable ht)
        {
            Hashtable htuservisit = new Hashtable();
            OracleParameterCollection parameters = new OracleParameterCollection();
            // Values are taken from ht by key, and a missing key gives null from the Hashtable
            // indexer. The names must keep the procedure's argument names exactly as spelled here.
            parameters.Add("l_nMessageID", OracleType.Number).Value = ht["MessageID"];
            parameters.Add("v_LonginName", OracleType.VarChar).Value = ht["LoginName"];
            parameters.Add("v_LCODE", OracleType.VarChar).Value = "";
            parameters.Add("v_Roleid", OracleType.VarChar).Value = ht["RoleID"];

            parameters.Add("On_Result", OracleType.Char, 1).Direction = System.Data.ParameterDirection.Output;
            parameters.Add("Os_Info", OracleType.VarChar, 1000).Direction = System.Data.ParameterDirection.Output;

            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Messageuservisit_I", parameters);
            // The outputs are read only after ExecuteNonQuery returns, when the procedure has
            // filled them; CloseDb runs after both have been copied.
            htuservisit.Add("On_Result", parameters["On_Result"].Value.ToString());
            htuservisit.Add("OperateInfo", parameters["Os_Info"].Value.ToString());
            oraHelper.CloseDb();
            return htuservisit;
        }
    }
}
