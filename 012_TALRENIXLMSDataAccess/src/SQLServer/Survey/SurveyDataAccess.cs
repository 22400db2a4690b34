/*
 * Runs two stored procedures for survey records keyed by OpenStuNo. The read runs over the LMSRead
 * connection and returns the procedure's whole DataSet. The insert runs over LMSWrite and returns
 * nothing. Each call builds its own typed parameter array, fills it by position and passes it to
 * SqlHelper, so no state is shared and the calls can be made in any order.
 */
using System.Data;
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Survey
{
    /// <summary>
    /// 测评委托数据接口处理类
    /// </summary>
    public class SurveyDataAccess
    {
        #region 根据学习卡号获取测评列表
        /// <summary>
        /// 根据学习卡号获取测评列表
        /// </summary>
        /// <param name="OpenStuNo"></param>
        /// <returns></returns>
        public DataSet getSurveyListByOpenStuNo(string OpenStuNo)
        {
            //创建Command对象
            string strCommandText = "[dbo].[Survey_getSurveyList]";

            //参数
            SqlParameter[] paras = 
        	{ 
        		new SqlParameter("@OpenStuNO", SqlDbType.VarChar, 30)
        	};
            // The parameter is declared VarChar(30), so SqlClient sends a longer OpenStuNo cut to
            // 30 characters. A C# null here leaves the parameter unsent rather than passing SQL
            // NULL.
            paras[0].Value = OpenStuNo;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, paras);
        }
        #endregion

        #region 给测评委托插入一条数据
        public void SurveyRecord_Insert(string OpenStuNo, int SurveyTypeID, string r_Status, string r_No, string r_ReportId)
        {
            //创建Command对象
            string strCommandText = "[dbo].[Survey_SurveyRecord_Insert]";

            //参数
            SqlParameter[] paras = 
        	{ 
        		new SqlParameter("@OpenStuNO", SqlDbType.VarChar, 30),
                new SqlParameter("@SurveyTypeID", SqlDbType.Int),
                new SqlParameter("@r_Status", SqlDbType.VarChar, 10),
                new SqlParameter("@r_No", SqlDbType.VarChar, 100),
                new SqlParameter("@r_ReportId", SqlDbType.VarChar, 10)
        	};


            // Values are bound by array position, so this order must match the declarations above:
            // 0 OpenStuNO, 1 SurveyTypeID, 2 r_Status (10 chars), 3 r_No (100), 4 r_ReportId (10).
            paras[0].Value = OpenStuNo;
            paras[1].Value = SurveyTypeID;
            paras[2].Value = r_Status;
            paras[3].Value = r_No;
            paras[4].Value = r_ReportId;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strCommandText, paras);


        }
        #endregion
    }
}
