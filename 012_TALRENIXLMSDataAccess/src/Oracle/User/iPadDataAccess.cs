/*
 * Records an iPad login for one GUID by running the Oracle stored procedure proc_ec_loginforIpad
 * through an OracleHelper built on ConnectionString.OracleConn, then calling CloseDb on that same
 * helper.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.DataAccess.Oracle.User
{
   /// <summary>
   ///数据访问逻辑类,主要是对数据库操作方法
   /// </summary>
    public  class iPadDataAccess
    {
        /// <summary>
        /// 修改iPad登陆状态
        /// </summary>
        /// <param name="GUID"></param>
        public void SaveIpadLogin(string GUID)
        {
            OracleParameterCollection Param = new OracleParameterCollection();
            // The GUID is sent as a VarChar named p_GUID, with no null or format check made here.
            Param.Add("p_GUID", OracleType.VarChar).Value = GUID;
            OracleHelper dbhelper = new OracleHelper(ConnectionString.OracleConn);
            dbhelper.ExecuteNonQuery(CommandType.StoredProcedure, "proc_ec_loginforIpad", Param);
            dbhelper.CloseDb();
        }
    }
}
