/*
 * Reads and maintains a student's work-history entries in Oracle. One read lists every entry for a
 * student, another fetches a single entry by its id. Two write methods pass a StudentResume to
 * stored procedures that save or delete the entry. Every method opens its own OracleHelper inside
 * a using block, so the helper is disposed even when execution throws.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Web;
using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities.Teaching;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentGraduate
{
    /// <summary>
    /// 学生简历DataAccess类
    /// </summary>
    public class StudentResumeDataAccess
    {
        /// <summary>
        /// Overwritten by each read method before it runs; the write methods pass procedure names
        /// directly and leave this field untouched.
        /// </summary>
        protected string strSQL = "";

        #region 方法
        /// <summary>
        /// 根据主键获取学生履历信息
        /// </summary>
        /// <param name="l_sStudentCode">学生编号</param>
        /// <returns></returns>
        public DataTable GetStudentResumeData(string l_sStudentCode)
        {
            // The left join from student keeps a row for a known student even with no history; the
            // history columns are then null, and nvl turns the missing RESUMEID into 0. For
            // example, a student with two entries gets two rows ordered by start date, while one
            // with none gets a single row with resumeid 0. An unknown student code returns no
            // rows.
            strSQL = "select nvl(a.RESUMEID,0) resumeid,stu.studentcode,a.STARTDATE,a.ENDDATE,a.WORKRESUME,a.DUTY  from student stu left join student_resume a on stu.studentcode=a.studentcode where stu.studentcode=:Studentcode order by a.startdate ";
            DataTable dtStudentResume = null;
            OracleParameterCollection arPara = new OracleParameterCollection();
            arPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using(OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
               dtStudentResume = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara); 
                //再关闭连接
                dbHelper.CloseDb();
            }
            return dtStudentResume;
        }
        /// <summary>
        /// 根据主键获取学生履历信息
        /// </summary>
        /// <param name="l_iResumeID">简历编号</param>
        /// <returns></returns>
        public DataTable GetStudentResumeDetailData(int l_iResumeID)
        {
            // Selects every column of the history row whose id matches; the 0 produced by nvl in
            // the list query matches nothing unless a row with that id exists.
            strSQL = "select * from student_resume where resumeid=:ResumeID";
            DataTable dtStudentResume = null;
            OracleParameterCollection arPara = new OracleParameterCollection();
            arPara.Add("ResumeID", OracleType.Number).Value = l_iResumeID;
            using (OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                dtStudentResume = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
                //再关闭连接
                dbHelper.CloseDb();
            }
            return dtStudentResume;
        }
        /// <summary>
        /// Sends the student code, id, start and end dates, history text and duty to the
        /// jw_studentresume_iu procedure and returns the helper's success flag. How the id chooses
        /// between inserting and updating is left to the procedure.
        /// </summary>
        public bool OperateStudentResumeData(StudentResume studentResume)
        {
            OracleParameterCollection arPara = new OracleParameterCollection();
            OracleParameter objPara = null;
            // Starts true, but it is always replaced by the helper's result before being returned;
            // a thrown error propagates instead.
            bool bRet = true;

            // The sizes 23, 400 and 40 declare the lengths of the student code, history text and
            // duty parameters.
            objPara = new OracleParameter("v_studentcode", OracleType.VarChar, 23);
            objPara.Value = studentResume.StudentCode;
            arPara.Add(objPara);

            objPara = new OracleParameter("v_resumeid", OracleType.Number);
            objPara.Value = studentResume.ResumeId;
            arPara.Add(objPara);

            objPara = new OracleParameter("v_startdate", OracleType.DateTime);
            objPara.Value = studentResume.StartDate;
            arPara.Add(objPara);

            objPara = new OracleParameter("v_enddate", OracleType.DateTime);
            objPara.Value = studentResume.EndDate;
            arPara.Add(objPara);

            objPara = new OracleParameter("v_workresume", OracleType.VarChar, 400);
            objPara.Value = studentResume.WorkResume;
            arPara.Add(objPara);

            objPara = new OracleParameter("v_duty", OracleType.VarChar, 40);
            objPara.Value = studentResume.Duty;
            arPara.Add(objPara);

            using (OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                bRet = dbHelper.ExecuteNonQuery(CommandType.StoredProcedure, "jw_studentresume_iu", arPara);
                dbHelper.CloseDb();
            }

            return bRet;
        }

        /// <summary>
        /// 删除学生履历信息
        /// </summary>
        /// <param name="studentResume">StudentResume实体对象</param>
        /// <returns>是否成功</returns>
        public bool DeleteStudentResumeData(StudentResume studentResume)
        {
            // Sends only the student code and the entry id to the delete procedure, so both must
            // identify the entry to remove.
            OracleParameterCollection arPara = new OracleParameterCollection();
            OracleParameter objPara = null;
            bool bRet = true;

            objPara = new OracleParameter("v_studentcode", OracleType.VarChar, 23);
            objPara.Value = studentResume.StudentCode;
            arPara.Add(objPara);

            objPara = new OracleParameter("v_resumeid", OracleType.Number);
            objPara.Value = studentResume.ResumeId;
            arPara.Add(objPara);

            using (OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                bRet = dbHelper.ExecuteNonQuery(CommandType.StoredProcedure, "jw_studentresume_d", arPara);
                dbHelper.CloseDb();
            }
            return bRet;
        }
        #endregion
    }
}
