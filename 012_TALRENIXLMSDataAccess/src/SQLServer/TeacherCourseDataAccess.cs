/*
 * Reads teacher, course and student data through stored procedures, every one of them on the
 * LMSRead connection. Unlike Online_e_TestPaperDataAccess, each method builds a new SqlParameter
 * array on every call, assigns values by position and runs the procedure once. Most methods return
 * the whole DataSet and leave the choice of table to the caller. One fills a dictionary of course
 * IDs to names from a reader, and two return a single integer from ExecuteScalar. No method calls
 * another or shares state, so calls can come in any order.
 */
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BusinessEntity = TALRENIX.LMS.BusinessEntities;
using SqlHelper = Microsoft.ApplicationBlocks.Data.SqlHelper;
using SqlHelperParameterCache = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache;
namespace TALRENIX.LMS.DataAccess.SQLServer
{    
	public class TeacherCourseDataAccess
	{
		/// <summary>
		/// 获取文章对应的课程列表
		/// </summary>
		/// <param name="iTeacherID"></param>
		/// <param name="iArticleID"></param>
		/// <param name="strUniversityCode"></param>
		/// <param name="strCourseName"></param>
		/// <returns></returns>
		public DataSet GetCourseListByArticle(int iTeacherID, int iArticleID, string strUniversityCode, string strCourseName)
		{
			const string spName = "[University_GetTeacherCoursesByArticleID]";
			// Values are set by index 0 to 3, matching @TeacherID, @ArticleID, @UniversityCode and
			// @CourseName in that order. A university code longer than 5 characters or a course
			// name longer than 100 is truncated to the declared size when sent.
			SqlParameter[] commandParameters = {  
												   new SqlParameter("@TeacherID",SqlDbType.Int),
												   new SqlParameter("@ArticleID",SqlDbType.Int),
												   new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
												   new SqlParameter("@CourseName", SqlDbType.VarChar, 100)
											  };
			commandParameters[0].Value = iTeacherID;
			commandParameters[1].Value = iArticleID;
			commandParameters[2].Value = strUniversityCode;
			// Null strings are assigned as they are, without conversion to DBNull.Value, so
			// ADO.NET treats such a parameter as not supplied and the procedure's own default
			// applies.
			commandParameters[3].Value = strCourseName;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
		}

        /// <summary>
        /// 获取公告对应的课程列表
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <param name="strUniversityCode"></param>
        /// <param name="strCourseName"></param>
        /// <returns></returns>
        public DataSet GetCourseListByInquiry(int iTeacherID, string strUniversityCode, string strCourseName)
        {
            const string spName = "[University_GetTeacherCoursesByInquiry]";
            SqlParameter[] commandParameters = {  
												   new SqlParameter("@TeacherID",SqlDbType.Int),
												   new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
												   new SqlParameter("@CourseName", SqlDbType.VarChar, 100)
											  };
            commandParameters[0].Value = iTeacherID;
            commandParameters[1].Value = strUniversityCode;
            commandParameters[2].Value = strCourseName;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
        }
		
		/// <summary>
		/// 获取教师的课程列表
		/// </summary>
		/// <param name="iTeacherID">教师ID</param>
        /// <param name="iTop">前几条记录</param>
		/// <returns></returns>
		public DataSet GetCourseListByTeacherID(int iTeacherID, int iTop)
		{
			const string spName = "[TeacherCourse_GetCourseNameListByTeacherID]";
			SqlParameter[] commandParameters = {  
												   new SqlParameter("@TeacherID",SqlDbType.Int),
                                                   new SqlParameter("@Top",SqlDbType.Int)
											  };
			commandParameters[0].Value = iTeacherID;
            // iTop is passed through unchanged. For example, 5 is sent as @Top = 5, and any limit
            // on the number of rows is left to the procedure.
            commandParameters[1].Value = iTop;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
		}
				
		/// <summary>
		/// 获取某大学教师的课程列表
		/// </summary>
		/// <param name="iTeacherID">教师ID</param>
		/// <returns></returns>
		public DataSet GetCourseListByUniversityAndTeacherID(int iTeacherID, string strUniversityCode)
		{		
			const string spName = "[TeacherCourse_GetUniversityCourseListByTeacherID]";
			SqlParameter[] commandParameters={	new SqlParameter("@TeacherID",SqlDbType.Int),
												new SqlParameter("@UniversityCode",SqlDbType.VarChar,5)};
			commandParameters[0].Value=iTeacherID;
			commandParameters[1].Value=strUniversityCode;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters);
		}

        /// <summary>
        /// 按照老师ID获取课程列表
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <returns></returns>
        public System.Collections.Generic.Dictionary<int, string> GetDropdownCourseListByTeacherID(int iTeacherID)
        {
            const string spName = "[TeacherCourse_GetCourseListByTeacherID]";
            SqlParameter[] commandParameters = {  
												   new SqlParameter("@TeacherID",SqlDbType.Int)
											  };
            commandParameters[0].Value = iTeacherID;
            System.Collections.Generic.Dictionary<int, string> dicCourse = new System.Collections.Generic.Dictionary<int, string>();
            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (dr.Read())
                {
                    // Column 0 must be a non-null int course ID and column 1 a non-null string
                    // name. A NULL in either makes the typed getter throw, and a repeated ID makes
                    // Dictionary.Add throw ArgumentException. Either way the read stops, and the
                    // using block still disposes the reader.
                    dicCourse.Add(dr.GetInt32(0), dr.GetString(1));
                }
            }
            // An empty dictionary is returned when the procedure yields no rows.
            return dicCourse;
        }

		/// <summary>
		/// 获取课程班学生列表
		/// </summary>
		/// <param name="iCourseID">课程ID</param>
		/// <returns></returns>
		public DataSet GetStudentListByCourseID(int iCourseID, string strLoginName, string strRealName)
		{		
			const string spName = "[TeacherCourse_GetStudentListByCourseID]";
			SqlParameter[] commandParameters={	new SqlParameter("@CourseID",SqlDbType.Int),
												new SqlParameter("@LoginName",SqlDbType.VarChar,20),
                                                new SqlParameter("@RealName",SqlDbType.VarChar,20)
											};
			commandParameters[0].Value=iCourseID;
			commandParameters[1].Value=strLoginName;
            commandParameters[2].Value = strRealName;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters);
		}

        public DataSet GetStudentListByCourseID_GP(int iCourseID, string strLoginName, string strRealName,int teacherID)
        {
            const string spName = "[dbo].[TeacherCourse_GetStudentListByCourseID_GP]";
            SqlParameter[] commandParameters ={ new SqlParameter("@CourseID", SqlDbType.Int),
                                                new SqlParameter("@LoginName", SqlDbType.VarChar, 20),
                                                new SqlParameter("@RealName", SqlDbType.VarChar, 20),
                                                new SqlParameter("@TeacherID", SqlDbType.Int)
                                            };
            commandParameters[0].Value = iCourseID;
            commandParameters[1].Value = strLoginName;
            commandParameters[2].Value = strRealName;
            commandParameters[3].Value = teacherID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 根据导入学员卡号获取学员信息
        /// </summary>
        /// <param name="strOpenStudentCardNo"></param>
        /// <returns></returns>
        public DataSet GetStudentByOpenStudentCardNo(string strOpenStudentCardNo)
        {
            const string spName = "[TeacherCourse_GetStudentByOpenStudentCardNo]";
            SqlParameter[] commandParameters ={ 
                                                new SqlParameter("@OpenStudentCardNo",SqlDbType.VarChar,25)
                                              };
            commandParameters[0].Value = strOpenStudentCardNo;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
        }

		/// <summary>
		/// 判断老师是否有该课程
		/// </summary>
		/// <param name="iTeacherID"></param>
		/// <param name="iCourseID"></param>
		/// <returns></returns>
		public int IsValidCourse(int iTeacherID, int iCourseID)
		{		
			const string spName = "TeacherCourse_IsValid";
			SqlParameter[] commandParameters={	new SqlParameter("@TeacherID",SqlDbType.Int),
												new SqlParameter("@CourseID",SqlDbType.Int)};
			commandParameters[0].Value=iTeacherID;
			commandParameters[1].Value=iCourseID;
			// ExecuteScalar gives the first column of the first row, and the unboxing cast needs
			// that value to be a SQL int. No row at all (null) or a NULL value makes the cast
			// throw, and so does a column of another type such as bigint. The integer is returned
			// as-is for the caller to interpret.
			return (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters);
		}

		/// <summary>
		/// 判断课程是否为分班
		/// </summary>
		/// <param name="iCourseID"></param>
		/// <returns></returns>
		public int GetSlaveCourseCount(int iCourseID)
		{		
			const string spName = "TeacherCourse_GetSlaveCourseCount";
			SqlParameter[] commandParameters={	new SqlParameter("@CourseID",SqlDbType.Int)};
			commandParameters[0].Value=iCourseID;
			// Follows the same scalar rule as IsValidCourse: the procedure must produce an int in
			// its first cell, or the cast throws.
			return (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters);
		}

		/// <summary>
		/// 根据课程ID获取分班详细信息
		/// </summary>
		/// <param name="iCourseID"></param>
		/// <returns></returns>
		public DataSet GetSlaveCourseDetail(int iCourseID)
		{		
			const string spName = "TeacherCourse_GetSlaveCourseDetail";
			SqlParameter[] commandParameters={	new SqlParameter("@CourseID",SqlDbType.Int)};
			commandParameters[0].Value=iCourseID;
			// Returns the full DataSet, so a procedure that runs several SELECT statements yields
			// several tables.
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters);
		}

		/// <summary>
		/// 根据课程ID获取课程详细信息
		/// </summary>
		/// <param name="iCourseID"></param>
		/// <returns></returns>
		public DataSet GetCourseDetail(int iCourseID)
		{		
			const string spName = "TeacherCourse_GetCourseDetail";
			SqlParameter[] commandParameters={	new SqlParameter("@CourseID",SqlDbType.Int)};
			commandParameters[0].Value=iCourseID;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters);
		}
    }
}
