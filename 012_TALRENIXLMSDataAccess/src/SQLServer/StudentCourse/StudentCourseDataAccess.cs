/*
 * Queries a student's course data through a set of stored procedures: course lists, validity
 * checks, counts, behavior statistics and courseware duration. Unlike the site classes, every
 * method here builds a new parameter array on each call and uses no cache. Scalar methods unbox
 * the first column of the first row straight to int. Dataset methods return the result of the
 * procedure as a whole. Connections differ by method: most use the read connection, while the
 * open-course lookup and one behavior query use other connection strings.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.StudentCourse
{
    /// <summary>
    /// 类StudentCourseDataAccess。
    /// 描述:本类涉及两个表，StudentCourse、Course
    /// </summary>
    public class StudentCourseDataAccess
    {
        /// <summary>
        /// 取得专客户的课程列表
        /// </summary>
        /// <param name="studentCode">学生用户名</param>
        public DataSet GetGoodsStudentCourseList(string studentCode, int statusCode)
        {
            // Returns every result table the procedure produces. The student code is limited to 30
            // characters by the parameter size.
            string strSql = "[dbo].[pr_Goods_StudentCourseList]";

            SqlParameter[] parameters = { 
                    new SqlParameter("@StudentCode", SqlDbType.VarChar,30)
                    , new SqlParameter("@StatusCode", SqlDbType.Int)
            };

            parameters[0].Value = studentCode;
            parameters[1].Value = statusCode;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSql, parameters))
            {
                return ds;
            }
        }



        /// <summary>
        /// 取得是否是非学分班的可报读课程，如果是返回课程学分
        /// </summary>
        /// <param name="strStudentCode">学生code</param>
        /// <param name="iCourseID">课程ID</param>
        public int NonDegree_IsValidCourse(string strStudentCode, int iCourseID)
        {
            // The (int) cast assumes the procedure returns a non-null int. Other result types make
            // the unboxing throw, and the summary above says the value is the course credit when
            // the course is eligible.
            string procedureName = "StudentCourse_NonDegree_IsValid";
            SqlParameter[] commandParameters = { 
                                                   new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                                                   new SqlParameter("@CourseID",SqlDbType.Int)
                                               };

            commandParameters[0].Value = strStudentCode;
            commandParameters[1].Value = iCourseID;
            return (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters);
        }

        /// <summary>
        /// 取得学生正在学习课程数
        /// </summary>
        public int GetStudentStydingScourseCount(int StudentID)
        {
            // Counts courses by numeric StudentID, where the other checks in this class use the
            // string student code.
            string procedureName = "StudentCourse_StudyingCourseCount";
            SqlParameter[] commandParameters = { 
                                                   new SqlParameter("@StudentID",SqlDbType.Int)
                                               };

            commandParameters[0].Value = StudentID;
            return (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters);
        }


        /// <summary>
        /// 取得学生自学课程，statusCode=0就是全部，非0 就是以statusCode 传进来的数为准
        /// </summary>
        public DataSet GetCoursesByOpenStudentCodeAndStatusCode(Hashtable htSearch)
        {
            string strSql = "StudentCourse_GetCoursesByStudentCodeAndStatusCode";

            SqlParameter[] parameters = { 
                    new SqlParameter("@StudentCode", SqlDbType.VarChar,30)
                    , new SqlParameter("@StatusCode", SqlDbType.Int)
            };

            // The hashtable must hold both keys. A missing StudentCode throws on ToString(), and
            // StatusCode must be a boxed int, because unboxing a boxed long or a string throws
            // InvalidCastException.
            parameters[0].Value = htSearch["StudentCode"].ToString();
            parameters[1].Value = (int)htSearch["StatusCode"];


            // This query uses the LMSNewRead connection rather than LMSRead, so it reads from
            // whichever database that setting names.
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSNewRead, CommandType.StoredProcedure, strSql, parameters))
            {
                return ds;
            }
        }


        /// <summary>
        /// 根据课程ID，计算报读该课程的学生数量
        /// </summary>
        /// <param name="iCourseID">课程ID</param>
        public int GetStudentNumByCourseID(int iCourseID)
        {
            // The result is unboxed as an int, so the procedure must return a count in the first
            // column. A NULL or missing row throws at the cast.
            string procedureName = "StudentCourse_GetStudentNumByCourseID";
            SqlParameter[] commandParameters = {
                                                  new SqlParameter("@CourseID",SqlDbType.Int)												   												   
                                               };

            commandParameters[0].Value = iCourseID;
            object obj = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters);
            return (int)obj;
        }



        /// <summary>
        /// 判断学生/课程是否合法，只要学生能打开这相课程，就是合法的
        /// </summary>
        /// <param name="strStudentCode">学生code</param>
        /// <param name="iCourseID">课程ID</param>
        public int IsValidCourse(string strStudentCode, int iCourseID, int iStatusCode)
        {
            // The status code is passed along with the student and course. What the returned int
            // means is decided by the procedure.
            string procedureName = "StudentCourse_IsValid";
            SqlParameter[] commandParameters = { 
                                                   new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                                                   new SqlParameter("@CourseID",SqlDbType.Int),
                                                   new SqlParameter("@StatusCode",SqlDbType.Int)
                                               };

            commandParameters[0].Value = strStudentCode;
            commandParameters[1].Value = iCourseID;
            commandParameters[2].Value = iStatusCode;
            return (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters);

        }


        /// <summary>
        /// 客户行为统计
        /// </summary>
        public DataSet GetStudentBehavior(int UserID, string StudentCode)
        {
            // Takes both a numeric user ID and a student code and returns all tables that the
            // statistics procedure yields.
            string procedureName = "Pr_Stat_StudentBehavior";
            SqlParameter[] commandParameters = { 
                                                   new SqlParameter("@UserID",SqlDbType.Int),
                                                   new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
                                               };

            commandParameters[0].Value = UserID;
            commandParameters[1].Value = StudentCode;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// Same parameters and connection as GetStudentBehavior, but a different procedure.
        /// </summary>
        public DataSet GetStudentBehaviorCyriFen(int UserID, string StudentCode)
        {
            string procedureName = "Pr_Stat_StudentBehaviorCyriFen";
            SqlParameter[] commandParameters = { 
                                                   new SqlParameter("@UserID",SqlDbType.Int),
                                                   new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
                                               };

            commandParameters[0].Value = UserID;
            commandParameters[1].Value = StudentCode;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters))
            {
                return ds;
            }
        }
        public DataSet GetStudentBehaviorDranoVan(int UserID, string StudentCode)
        {
            // Same parameters as the two methods above, but this call runs on the LoggingWrite
            // connection.
            string procedureName = "Pr_Stat_StudentBehaviorDranoVan";
            SqlParameter[] commandParameters = { 
                                                   new SqlParameter("@UserID",SqlDbType.Int),
                                                   new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
                                               };

            commandParameters[0].Value = UserID;
            commandParameters[1].Value = StudentCode;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procedureName, commandParameters))
            {
                return ds;
            }
        }


        /// <summary>
        /// Returns only the first table of the result. If the procedure yields no table, Tables[0]
        /// throws.
        /// </summary>
        public DataTable GetDurationAndKeyword(int courseID)
        {
            string procedureName = "Pr_Rs_e_CoursewareDurationAllByCourseID";
            SqlParameter[] commandParameters = {
                                                  new SqlParameter("@CourseID",SqlDbType.Int)												   												   
                                               };

            commandParameters[0].Value = courseID;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters);
            return ds.Tables[0];
        }

    }
}
