/*
 * Looks up open-course categories, a column's name, and the open courses in one category. Each
 * method writes its SQL into the shared strSQL field, fills an OracleParameterCollection, runs the
 * query through a new OracleHelper and closes it before returning. The category queries keep only
 * classes with at least one JW_OPENCOURSE row whose status is 1, using an EXISTS subquery. Every
 * method assigns strSQL before appending to it, so no SQL text carries over from an earlier call.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.OpenCourse
{
    /// <summary>
    /// 公开课
    /// </summary>
    public class OpenCourseDataAccess
    {
        protected string strSQL = "";
        /// <summary>
        /// 子类课程分类
        /// </summary>
        /// <param name="iClassType">iClassType:1 表示大类课程分类，2 是子类课程分类</param>
        /// <param name="sLCENTERCODE"></param>
        /// <returns>分派类课程分类</returns>
        public DataTable GetOpenCourseClassList(int iClassType, string sLCENTERCODE)
        {

            OracleParameterCollection ocol = new OracleParameterCollection();
            //查詢對應有公開課連接的課程分類
            strSQL = "select ClassCode,ClassName from JW_COURSECLASS where exists(select 1 from JW_OPENCOURSE where CourseClassCode=JW_COURSECLASS.ClassCode and status=1) and classtype=:v_iClassType and IsLcenterView=1 order by CLASSORDERNO";
            //查詢呈現的課程分類
            if (iClassType == 2 && !string.IsNullOrEmpty(sLCENTERCODE))
            {
                // For sub-categories (iClassType 2) with an LCENTERCODE, the list is limited to
                // classes linked to that code in JW_LCENTERCOURSECLASS and is sorted by that
                // link's ORDERBY. For example, (2, "C01") uses this query, while (2, "") and (1,
                // "C01") keep the default query, which is filtered on IsLcenterView=1 and sorted
                // by CLASSORDERNO.
                strSQL = "select a.ClassCode,a.ClassName from JW_COURSECLASS a inner join JW_LCENTERCOURSECLASS b on a.CLASSCODE = b.CLASSCODE  where exists(select 1 from JW_OPENCOURSE where CourseClassCode=a.ClassCode and status=1) and a.classtype=" + iClassType.ToString() + " and b.LCENTERCODE=:v_sLCENTERCODE order by b.ORDERBY";
                ocol.Add(new OracleParameter("v_sLCENTERCODE", sLCENTERCODE));
            }
            ocol.Add(new OracleParameter("v_iClassType", iClassType));
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oh.ExecuteDataTable(CommandType.Text, strSQL, ocol);
            oh.CloseDb();
            return dt;

        }

        /// <summary>
        /// 根据栏目编号查询课程分类
        /// </summary>
        /// <param name="ColumnCode"></param>
        /// <returns></returns>
        public DataTable GetOpenCourseClassListByColumn(string ColumnCode)
        {
            OracleParameterCollection ocol = new OracleParameterCollection();
            strSQL = "select a.ClassCode,a.ClassName from JW_COURSECLASS a inner join jw_ColumnCourseClass b on b.ClassCode = a.Classcode where exists(select 1 from JW_OPENCOURSE where CourseClassCode=a.ClassCode and status=1) and a.classtype=2";
            // A null or empty ColumnCode drops the column filter, so sub-categories with an active
            // open course are returned for every column.
            if (!string.IsNullOrEmpty(ColumnCode))
            {
                strSQL += " and b.columncode=:v_ColumnCode";
                ocol.Add(new OracleParameter("v_ColumnCode", ColumnCode));
            }
            // The ORDER BY is appended last so that it follows the optional filter in the SQL
            // text.
            strSQL += "  order by a.CLASSORDERNO";
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oh.ExecuteDataTable(CommandType.Text, strSQL, ocol);
            oh.CloseDb();
            return dt;
        }

        public string getColumnName(string ColumnCode)
        {
            strSQL = "select ColumnName from jw_column where columncode=:ColumnCode";
            OracleParameterCollection ocol = new OracleParameterCollection();
            // The parameter is created with an explicit VarChar type and given its value
            // afterwards.
            ocol.Add("ColumnCode", OracleType.VarChar).Value = ColumnCode;
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            object obj = oh.ExecuteScalar(CommandType.Text, strSQL, ocol);
            oh.CloseDb();
            // When the query yields no value, callers receive an empty string rather than null.
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据课程分类编号获取该分类下的所有公开课程
        /// </summary>
        /// <param name="CourseClassCode">课程分类编号</param>
        /// <returns></returns>
        public DataTable GetOpenCourseListByOpenCourseClassCode(string CourseClassCode)
        {
            // Joins each open course to jw_upbuildcourse for its name and remark, and through
            // jw_university_course to the university name. A course linked to several universities
            // gives one row per university, and no status filter applies here, unlike the category
            // lists.
            strSQL = "select A.UPBUILDCOURSEID,B.Name as CourseName,D.Name as UniversityName,B.REMARK ";
            strSQL += "from JW_OPENCOURSE A inner join jw_upbuildcourse B on A.UpbuildCourseID=B.UpbuildCourseID ";
            strSQL += "inner join jw_university_course C on A.UPBUILDCOURSEID=C.UPBUILDCOURSEID ";
            strSQL += "inner join jc_university D on C.UNIVERSITYCODE=D.UNIVERSITYCODE where A.COURSECLASSCODE=:CourseClassCode";
            OracleParameterCollection ocol = new OracleParameterCollection();
            ocol.Add("CourseClassCode", OracleType.VarChar).Value = CourseClassCode;
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oh.ExecuteDataTable(CommandType.Text, strSQL, ocol);
            oh.CloseDb();
            return dt;
        }
    }
}
