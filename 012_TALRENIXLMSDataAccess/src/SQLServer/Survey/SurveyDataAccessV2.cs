/*
 * Runs three stored procedures that track a student's survey activities. One insert takes an
 * OpenStuNo, an activity ID and an sn, and returns the BatchID that the procedure writes to an
 * output parameter. A second insert stores a test result with its name, activity name and report
 * URL under an sn. A search reads results for an OpenStuNo and an activity. Reads go to LMSRead
 * and writes to LMSWrite, and nothing is kept between calls.
 */
using System;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities;


namespace TALRENIX.LMS.DataAccess.SQLServer.Survey
{
    public class SurveyDataAccessV2
    {
        #region 获取学生当前学期心理测评信息
        /// <summary>
        /// 获取学生当前学期心理测评信息
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetStudentSurveryResult(String openStuNo, int activityID)
        {
            //创建Command对象

            string strCommandText = "dbo.pr_tb_e_StudentSurveyInfoV2_Search";

            //参数

            SqlParameter[] paras = 
        	{ 
        		new SqlParameter("@OpenStuNO", SqlDbType.VarChar, 15),
                new SqlParameter("@ActivityID",SqlDbType.Int),
        	};
            paras[0].Value = openStuNo;
            paras[1].Value = activityID;
            // Only the first result table is handed back. If the procedure produces no result set,
            // the DataSet has no tables and Tables[0] throws IndexOutOfRangeException.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, paras).Tables[0];
        }
        #endregion

        #region 新增学生参加测评活动的记录
        /// <summary>
        /// 新增学生参加测评活动的记录
        /// </summary>
        /// <param name="openStuNo"></param>
        /// <param name="activityID"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public int InsertStudentSurveyActivityRecord(String openStuNo, int activityID, String sn)
        {
            string strCommandText = "dbo.pr_tb_e_StudentSurveyInfoV2_Insert";
            SqlParameter[] paras = 
        	{   new SqlParameter("@BatchID", SqlDbType.Int),
        		new SqlParameter("@OpenStuNO", SqlDbType.VarChar, 15),
                new SqlParameter("@ActivityID",SqlDbType.Int),
                new SqlParameter("@SN",SqlDbType.VarChar,20)
        	};
            // @BatchID is marked Output and given no input value. The procedure assigns it, and
            // after ExecuteNonQuery completes the value is read back from paras[0].
            paras[0].Direction = ParameterDirection.Output;
            paras[1].Value = openStuNo;
            paras[2].Value = activityID;
            paras[3].Value = sn;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strCommandText, paras);
            // The cast needs the procedure to set @BatchID to an integer. If DBNull is left there,
            // the cast throws InvalidCastException instead of returning a number.
            return (int)paras[0].Value;
        }
        #endregion

        #region 新增学员的测试结果
        /// <summary>
        /// 新增学员的测试结果
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="activityName"></param>
        /// <param name="testId"></param>
        /// <param name="testName"></param>
        /// <param name="reportUrl"></param>
        public void InsertStudentSurveyTestRecord(String sn, String activityName, String testId, String testName, String reportUrl)
        {
            string strCommandText = "dbo.pr_tb_r_StudentSurveyResultV2_Insert";
            SqlParameter[] paras = 
        	{ 
        		new SqlParameter("@SN", SqlDbType.VarChar, 10),
                new SqlParameter("@ActivityName",SqlDbType.VarChar,200),
                new SqlParameter("@TestId",SqlDbType.VarChar,10),
                new SqlParameter("@TestName",SqlDbType.VarChar,200),
                new SqlParameter("@ReportUrl",SqlDbType.VarChar,200),
        	};
            // @SN and @TestId are VarChar(10), so SqlClient cuts longer sn or testId values to ten
            // characters. ActivityName, TestName and ReportUrl each allow up to 200.
            paras[0].Value = sn;
            paras[1].Value = activityName;
            paras[2].Value = testId;
            paras[3].Value = testName;
            paras[4].Value = reportUrl;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strCommandText, paras);
        }
        #endregion
    }
}
