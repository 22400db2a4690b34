/*
 * Serves course selection by reading a student's not-yet-selected plan courses and the attributes
 * of a selected course from Oracle. Both methods take their inputs from a Hashtable under fixed
 * key names, bind them as Oracle parameters, run the SQL through a new OracleHelper and close it
 * before returning the DataTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;

using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.Oracle
{
    public class StudentCourseDataAccess
    {
        #region 选课相关

        //添附加选课相关信息获取

        /// <summary>
        /// 获取学生未选的所有课程
        /// </summary>
        /// <param name="ht">课程编号列表</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentCoursesByUnSelect(Hashtable ht)
        {
           
            string sqlStr = "";

            // Lists the plan's courses that have no jw_student_course row for this student and
            // plan, with v_TeachPlanID used in both the outer filter and the NOT IN subquery. For
            // example, plan courses A, B and C with A already chosen yield B and C, sorted by
            // name.
            sqlStr = "select b.NAME CourseName,b.COURSEID,a.CREDITHOUR   ";
            sqlStr +=   "from (select * from JW_TPLAN_COURSEINFO where TeachPlanID=:v_TeachPlanID"
                        + " ) a , JW_COURSE b ";

            sqlStr += "where a.CourseID=b.CourseID and b.COURSEID not in ( select courseid from jw_student_course where TeachPlanID=:v_TeachPlanID" +
                            " and studentcode=:v_StudentCode ) ";//满足条件的计划内课程

            sqlStr += "  order by b.NAME ";

            OracleParameterCollection ocol = new OracleParameterCollection();
            // Both keys must be present, since calling ToString on a missing Hashtable entry
            // throws. GetSpecialcode uses Convert.ToString instead.
            ocol.Add(new OracleParameter("v_TeachPlanID", ht["TeachPlanID"].ToString()));
            ocol.Add(new OracleParameter("v_StudentCode", ht["StudentCode"].ToString()));

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, sqlStr, ocol);
            oracleHelper.CloseDb();
            return dataTable;
        }

        /// <summary>
        /// 获取课程层次种类
        /// </summary>
        /// <param name="ht">课程编号和学生编号的hashtable</param>
        /// <returns>DataTable</returns>
        public DataTable GetSpecialcode(Hashtable ht)
        {
            string sqlStr = "";

            // Returns the speciality code, student style and course attribute code for the
            // student's selected course. The CourseID key is compared with A.UPBUILDCOURSEID, and
            // the plan row is matched on both TEACHPLANID and CourseID.
            sqlStr = " select C.CODE AS specialcode,B.STUDENTSTYLE,D.COUATTRICODE \r\n" +
                     "                                     from JW_STUDENT_COURSE A inner join student B on A.studentcode=B.Studentcode\r\n" +
                     "                                     inner join JW_SPECIALITY C on B.specialityid=C.specialityid\r\n" +
                     "                                     inner join JW_TPLAN_COURSEINFO D on A.TEACHPLANID=D.TEACHPLANID and A.CourseID=D.CourseID\r\n" +
                     "                                     where A.studentcode=:v_StudentCode and A.UPBUILDCOURSEID=:v_CourseID ";

            OracleParameterCollection ocol = new OracleParameterCollection();
            // Convert.ToString turns a missing key into an empty string, which Oracle treats as
            // NULL, so the query returns no rows instead of throwing.
            ocol.Add(new OracleParameter("v_StudentCode", Convert.ToString(ht["StudentCode"])));
            ocol.Add(new OracleParameter("v_CourseID", Convert.ToString(ht["CourseID"])));

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, sqlStr, ocol);
            oracleHelper.CloseDb();
            return dataTable;
        }

        #endregion 选课相关
    }
}
