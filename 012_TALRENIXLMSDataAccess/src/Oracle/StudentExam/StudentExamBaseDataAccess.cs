/*
 * Reads exam scheduling lookup lists from Oracle: examination batches for a university, the sites
 * linked to a batch, and the scenes of a batch's plans. Each method rebuilds the shared strSQL
 * field from scratch and binds values from the caller's Hashtable as named parameters. It then
 * runs the text query through a new OracleHelper and calls CloseDb before returning the DataTable.
 */
using System.Data;
using System.Data.OracleClient;
using System.Collections;

using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentExam
{
    /// <summary>
    /// 用于考试预约的数据库访问类。
    /// </summary>
    public class StudentExamBaseDataAccess
    {
        #region 变量定义
        /// <summary>
        /// Overwritten at the start of every query method, so it only holds the text of the most
        /// recent call.
        /// </summary>
        protected string strSQL="";
        #endregion

        #region 获取考试批次
        /// <summary>
        /// 获取考试批次
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetExamBatch(Hashtable ht)
        {
            strSQL="Select BatchID,BatchCode,BatchName";
            strSQL+=" From kw_CourseExam_Batch Where UniversityCode=:UniversityCode";
            OracleParameterCollection pc=new OracleParameterCollection();
            pc.Add("UniversityCode",OracleType.VarChar).Value=ht["UniversityCode"];
            // Without a QueryWay key only the UniversityCode filter applies, so every batch of the
            // university is returned, including those whose IsDisplay is not '1'. The two known
            // values are tested in separate ifs, but one string can equal at most one of them, so
            // at most one filter set and one StudentCode parameter are added. Any other value adds
            // nothing.
            if(ht.ContainsKey("QueryWay"))
            {
                if (ht["QueryWay"].ToString() == "BookingQuery")
                {
                    strSQL += " And IsDisplay='1'";
                    strSQL += " And BatchID In (Select b.BatchID From kw_Stu_BookingExam a,kw_CourseExam_Subject b Where a.SubjectID=b.SubjectID And a.StudentCode=:StudentCode)";
                    pc.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
                }
                if (ht["QueryWay"].ToString() == "Booking")
                {
                    strSQL += " And IsDisplay='1'";
                    // Adding 1 to an Oracle date moves it one day forward, so the window stays
                    // open a full day past BookingETime. For example, an end time at midnight
                    // starting day D still admits bookings until midnight starting day D+1.
                    strSQL += " And Sysdate Between BookingBTime And BookingETime+1";
                    strSQL += " And BatchID In (Select BatchID From KW_ExamBatch_RecruitBatch a,student b Where a.RecruitBatchID=b.RecruitBatchID And b.StudentCode=:StudentCode)";
                    pc.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
                }
            }
            // Appended after all filters so that ORDER BY ends the statement, with the newest
            // BatchID first.
            strSQL += "  order by BatchID desc";
            OracleHelper oh=new OracleHelper(ConnectionString.OracleConn);
            DataTable dt=oh.ExecuteDataTable(CommandType.Text,strSQL,pc);
            oh.CloseDb();
            return dt;
        }
        #endregion

        public DataTable GetExamSite(Hashtable ht)
        {
            strSQL = "Select a.SiteID,a.SiteName From kw_CourseExam_Site a,kw_CourseExamBatch_Site b";
            strSQL += " Where a.SiteID=b.SiteID And b.BatchID=:BatchID And a.GrantLcenter=:GrantLcenter";
            OracleParameterCollection pc = new OracleParameterCollection();
            pc.Add("BatchID", OracleType.VarChar).Value = ht["BatchID"];
            pc.Add("GrantLcenter", OracleType.VarChar).Value = ht["GrantLcenter"];
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oh.ExecuteDataTable(CommandType.Text, strSQL, pc);
            oh.CloseDb();
            return dt;
        }

        public DataTable GetExamScene(Hashtable ht)
        {
            strSQL = "Select SceneID,SceneDate From kw_CourseExam_Scene a,kw_CourseExam_Plan b";
            strSQL += " Where a.PlanID=b.PlanID And b.BatchID=:BatchID Order by SceneID";
            OracleParameterCollection pc = new OracleParameterCollection();
            pc.Add("BatchID", OracleType.VarChar).Value = ht["BatchID"];
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oh.ExecuteDataTable(CommandType.Text, strSQL, pc);
            oh.CloseDb();
            return dt;
        }

 
    }
}
