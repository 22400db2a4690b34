/*
 * Reads and records a student's grade-check requests in Oracle. The three query methods build SQL
 * in the shared strSQL field, bind StudentCode or the course/subject pair from the caller's
 * Hashtable, and run it through a new OracleHelper that is closed before the table is returned.
 * GetExamUnGradeCheck lists grades still open for a request, GetExamGradeCheck lists grades that
 * already have one, GetExamGradeCheckDetail lists every request for one pair, and
 * InsertExamGradeCheck passes a request to a stored procedure.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentExam
{
	/// <summary>
	/// 学生查看成绩核查类
	/// </summary>
    public class StudentExamGradeDataAccess
    {
        /// <summary>
        /// Holds the SQL text of the latest query. Each query method assigns it again before
        /// running, so its value between calls means nothing.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 展示未进行成绩核查数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetExamUnGradeCheck(Hashtable ht)
        {
            // Each row is one grade of the student, keyed by StuCourseID and SubjectID. The
            // ExamCheckBeginTime column holds display text giving the check window as a from–to
            // date range, not a date value.
            strSQL = "Select h.Name As CourseExamName,f.BatchCode,d.CourseCode,c.Name As UpbuildCourseName";
            strSQL += ",To_Char(e.ExamCheckBeginTime,'yyyy-mm-dd')||'至'||To_Char(e.ExamCheckEndTime,'yyyy-mm-dd') As ExamCheckBeginTime";
            strSQL += ",a.ShowExamGrade,a.ShowPeaceTimeGrade,a.ShowTotalGrade,a.StuCourseID,a.SubjectID";
            strSQL += " From jw_Student_AllExamGrade a Inner Join jw_Student_Course b On a.StuCourseID=b.StuCourseID";
            strSQL += " Inner Join jw_UpbuildCourse c On c.UpbuildCourseID=b.UpbuildCourseID";
            strSQL += " Inner Join jw_Course d On d.CourseID=b.CourseID";
            strSQL += " Inner Join kw_CourseExam_Subject e On e.SubjectID=a.SubjectID";
            strSQL += " Inner Join kw_CourseExam_Batch f On f.BatchID=e.BatchID";
            // The left join keeps the grade when its batch has no exam name; CourseExamName is
            // then null.
            strSQL += " Left Join kw_CourseExam_ExamName h On h.CourseExamNameID=f.CourseExamNameID";
            // Drops every subject that already has a check record for the same StuCourseID, so
            // only grades never submitted for checking remain.
            strSQL += " Where a.subjectid Not In (Select subjectid From jw_Student_AllExamGrade_Check  where stucourseid=a.stucourseid)";
            // The current database time must fall inside the check window, with both ends
            // inclusive; outside that window a grade is not listed at all.
            strSQL += " And SysDate Between e.ExamCheckBeginTime And e.ExamCheckEndTime";
            strSQL += " And b.StudentCode=:StudentCode";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 展示成绩核查数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetExamGradeCheck(Hashtable ht)
        {
            strSQL = "Select h.Name As CourseExamName,f.BatchCode,d.CourseCode,c.Name As UpbuildCourseName";
            strSQL += ",To_Char(e.ExamCheckBeginTime,'yyyy-mm-dd')||'至'||To_Char(e.ExamCheckEndTime,'yyyy-mm-dd') As ExamCheckBeginTime";
            // The unaliased grade columns come from the check record i, while the Fact* aliases
            // carry the values now in jw_Student_AllExamGrade, so both sets appear in the same
            // row.
            strSQL += ",i.ShowExamGrade,i.ShowPeaceTimeGrade,i.ShowTotalGrade,a.StuCourseID,a.SubjectID"; 
            strSQL += ",a.ShowExamGrade As FactShowExamGrade,a.ShowPeaceTimeGrade As FactShowPeaceTimeGrade,a.ShowTotalGrade As FactShowTotalGrade";
            strSQL += ",To_Char(i.ApplyDate,'yyyy-mm-dd') As ApplyDate,To_Char(i.AuditDate,'yyyy-mm-dd') As AuditDate";
            // Status '0', '1' and '2' become the labels not replied, replied and withdrawn; any
            // other code gives NULL.
            strSQL += ",i.AuditContent,Case i.Status When '0' Then '未回复' When '1' Then '已回复' When '2' Then '已撤消' End As Status";
            // IsExamCheckTime is 1 inside the check window and 0 outside it. GetExamUnGradeCheck
            // filters on the same window instead of flagging it.
            strSQL+=" ,(Case When SysDate Between e.ExamCheckBeginTime And e.ExamCheckEndTime Then 1 Else 0 End) As IsExamCheckTime";
            strSQL += " From jw_Student_AllExamGrade a Inner Join jw_Student_Course b On a.StuCourseID=b.StuCourseID";
            strSQL += " Inner Join jw_UpbuildCourse c On c.UpbuildCourseID=b.UpbuildCourseID";
            strSQL += " Inner Join jw_Course d On d.CourseID=b.CourseID";
            strSQL += " Inner Join kw_CourseExam_Subject e On e.SubjectID=a.SubjectID";
            strSQL += " Inner Join kw_CourseExam_Batch f On f.BatchID=e.BatchID";
            strSQL += " Left Join kw_CourseExam_ExamName h On h.CourseExamNameID=f.CourseExamNameID";
            // Derived table i keeps one check record per (stucourseid, subjectid) pair, the one
            // with the highest id among this student's courses. Example: ids 5 and 9 for the same
            // pair leave only 9. :StudentCode appears twice but is bound once, by name.
            strSQL += " Inner Join (select * from jw_Student_AllExamGrade_Check where id in ( select max(id) from jw_Student_AllExamGrade_Check where stucourseid in (select stucourseid from jw_student_course where studentcode=:StudentCode) group by stucourseid,subjectid)) i  On a.StuCourseID=i.StuCourseID";
            // Matching subjectid as well as StuCourseID pairs each grade with its own latest
            // request. Because the join is inner, grades that have never had a request drop out.
            strSQL += " Where a.subjectid=i.subjectid and b.StudentCode=:StudentCode";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 展示反馈记录信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetExamGradeCheckDetail(Hashtable ht)
        {
            // Returns every check record for one course/subject pair, highest id first, with the
            // status label in StatusName.
            strSQL = "Select a.*,Case a.Status When '0' Then '未回复' When '1' Then '已回复' When '2' Then '已撤消' End As StatusName from jw_Student_AllExamGrade_Check a where a.stucourseid=:StuCourseID and a.subjectid=:SubjectID order by id desc ";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            // The keys here are lower-case v_stucourseid and v_subjectid. Hashtable lookups are
            // case-sensitive, so callers must use exactly these names.
            ParmCollection.Add("StuCourseID", OracleType.Number).Value = ht["v_stucourseid"];
            ParmCollection.Add("SubjectID", OracleType.Number).Value = ht["v_subjectid"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Hashtable InsertExamGradeCheck(Hashtable ht)
        {
            Hashtable htReturn = new Hashtable();

            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("V_ID", OracleType.Number).Value = ht["V_ID"];
            ParmCollection.Add("V_StuCourseID", OracleType.Number).Value = ht["V_StuCourseID"];
            ParmCollection.Add("v_SubjectID", OracleType.Number).Value = ht["v_SubjectID"];
            ParmCollection.Add("v_ApplyType", OracleType.Number).Value = ht["v_ApplyType"];
            ParmCollection.Add("v_ApplyMan", OracleType.VarChar).Value = ht["v_ApplyMan"];
            ParmCollection.Add("V_ApplyReason", OracleType.VarChar).Value = ht["V_ApplyReason"];
            ParmCollection.Add("v_AuditMan", OracleType.VarChar).Value = ht["v_AuditMan"];
            ParmCollection.Add("v_AuditContent", OracleType.Char).Value = ht["v_AuditContent"];
            ParmCollection.Add("v_Status", OracleType.Number).Value = ht["v_Status"];
            // An output-only number of size 2, filled by jw_Student_AllExamGradeCheckIU and read
            // after execution.
            ParmCollection.Add("ReturnValue", OracleType.Number, 2).Direction = ParameterDirection.Output;

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            OHelp.ExecuteNonQuery(CommandType.StoredProcedure, "jw_Student_AllExamGradeCheckIU", ParmCollection);
            // The output is read before CloseDb and stored as a string under ReturnValue; a DBNull
            // output becomes an empty string.
            htReturn.Add("ReturnValue", ParmCollection["ReturnValue"].Value.ToString());
            OHelp.CloseDb();

            return htReturn;
        }
    }
}
