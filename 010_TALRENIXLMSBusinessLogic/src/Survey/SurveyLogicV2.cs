using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.Survey;

namespace TALRENIX.LMS.BusinessLogic.Survey
{
    public class SurveyLogicV2
    {
        /// <summary>
        /// One data-access object per SurveyLogicV2 instance, reused by all its calls.
        /// </summary>
        SurveyDataAccessV2 DAL = new SurveyDataAccessV2();

        /// <summary>
        /// 获取学生调研活动结果
        /// </summary>
        /// <param name="openStuNo"></param>
        /// <param name="activityID"></param>
        /// <returns>DataTable: TestId,TestName,ReportUrl</returns>
        public DataTable GetStudentSurveryResult(string openStuNo, int activityID)
        {
            return DAL.GetStudentSurveryResult(openStuNo, activityID);
        }

        /// <summary>
        /// 保存学生调研活动记录
        /// </summary>
        /// <param name="openStuNo"></param>
        /// <param name="sn">唯一id</param>
        /// <param name="activityID"></param>
        public int InsertStudentSurveyRecord(string openStuNo, int activityID, string sn)
        {
            // Argument order matches the data-access method. Its int result is returned unchanged.
            return DAL.InsertStudentSurveyActivityRecord(openStuNo, activityID, sn);
        }

        /// <summary>
        /// 保存学生调研结果
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="activityName"></param>
        /// <param name="testId"></param>
        /// <param name="testName"></param>
        /// <param name="reportUrl"></param>
        public void InsertStudentSurveyTestRecord(string sn, string activityName, string testId, string testName, string reportUrl)
        {
            // Takes the same sn passed to InsertStudentSurveyRecord. All five strings are
            // forwarded unchanged.
            DAL.InsertStudentSurveyTestRecord(sn, activityName, testId, testName, reportUrl);
        }
    }
}
