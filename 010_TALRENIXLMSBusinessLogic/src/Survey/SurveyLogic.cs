/*
 * Wraps the SQL Server survey data access, creating a new SurveyDataAccess for each call.
 */
using System.Data.SqlClient;
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.Survey;


namespace TALRENIX.LMS.BusinessLogic.Survey
{
    public class SurveyLogic
    {
       

        public DataTable getSurveyListByOpenStuNo(string OpenStuNo)
        {
            SurveyDataAccess ds = new SurveyDataAccess();
            // Only the first table of the returned DataSet is used, and a DataSet with no tables
            // would make Tables[0] throw.
            return ds.getSurveyListByOpenStuNo(OpenStuNo).Tables[0];
        }

        /// <summary>
        /// 问卷插入操作记录
        /// </summary>
        /// <param name="OpenStuNo">学号</param>
        /// <param name="SurveyTypeID">问卷类型ID</param>
        /// <param name="r_No">随机序号</param>
        /// <param name="r_Status">状态</param>
        /// <param name="r_ReportId">报告ID</param>
        public void SurveyRecord_Insert(string OpenStuNo,int SurveyTypeID,string r_Status,string r_No,string r_ReportId)
        {
            SurveyDataAccess ds = new SurveyDataAccess();
            // Arguments go in signature order, with status before number, so callers must follow
            // the signature rather than the order of the parameter notes.
            ds.SurveyRecord_Insert(OpenStuNo, SurveyTypeID,r_Status,r_No, r_ReportId);
        }
    }
}
