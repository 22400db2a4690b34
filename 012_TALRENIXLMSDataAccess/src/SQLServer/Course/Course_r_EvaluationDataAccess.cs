/*
 * Reads and writes course evaluation records through SQL Server stored procedures. Inserts and
 * audits go to the write connection, while paged lists, statistics and the evaluated check use the
 * read connection. Every method follows the same steps: fetch the procedure's cached SqlParameter
 * array, build and cache it on a miss, assign values by array position, execute through SqlHelper,
 * then read any output or return value. The cache is keyed by connection string and procedure
 * name, so the layout built on a miss is what later calls get back, and the index assignments must
 * match it. A private mapper turns a data reader row into a Course_r_Evaluation entity, skipping
 * NULL columns.
 */
using System;
using System.Text;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

using TALRENIX.LMS.BusinessEntities.Course;
using System.Data.OracleClient;


namespace TALRENIX.LMS.DataAccess.SQLServer.Course
{
	public class Course_r_EvaluationDataAccess
	{
		#region Add/Save/Delete

		/// <summary>
		/// Inserts one evaluation and writes the database-generated identifier back onto the passed
		/// entity, so callers can use its EvaluationID right after the call. Status, Author and
		/// AuthorTime are not sent to this procedure; they are set later through AuditEvaluation.
		/// </summary>
		public void Add(Course_r_Evaluation course_r_Evaluation)
		{
			const String sql = "dbo.Pr_Course_r_Evaluation_Insert";

			// A null result means this procedure has no cached set yet for the write connection,
			// so the array is built once and cached for later calls.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
			if (parameterValues == null)
			{
				// Element 0 is the output parameter that receives the new ID. The remaining order
				// must match the indices 1 to 7 assigned below, because values are set by position
				// rather than by name.
				parameterValues = new SqlParameter[]{
				new SqlParameter("@EvaluationID", SqlDbType.Int, 4, ParameterDirection.Output, false, (byte)0, (byte)0, String.Empty, DataRowVersion.Default, null), 
				new SqlParameter("@CourseID", SqlDbType.Int),
				new SqlParameter("@EvaluationItemCode", SqlDbType.NVarChar, 100),
                new SqlParameter("@EvaluationContent", SqlDbType.VarChar, 2000),
				new SqlParameter("@UserID", SqlDbType.Int),
				new SqlParameter("@StudentCode", SqlDbType.VarChar, 30),
				new SqlParameter("@CreateTime", SqlDbType.DateTime),
				new SqlParameter("@Remark", SqlDbType.VarChar, 100)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameterValues);
			}
            			
			parameterValues[1].Value = course_r_Evaluation.CourseID;
			// A parameter whose Value is a C# null is not sent at all, so DBNull.Value is used to
			// pass an explicit SQL NULL for missing strings.
			if (null != course_r_Evaluation.EvaluationItemCode)
			{
				parameterValues[2].Value = course_r_Evaluation.EvaluationItemCode;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
			if (null != course_r_Evaluation.EvaluationContent)
			{
				parameterValues[3].Value = course_r_Evaluation.EvaluationContent;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}            
			// CourseID, UserID and CreateTime are value types and cannot be null, so they are
			// assigned without a null check.
			parameterValues[4].Value = course_r_Evaluation.UserID;
			if (null != course_r_Evaluation.StudentCode)
			{
				parameterValues[5].Value = course_r_Evaluation.StudentCode;
			}
			else
			{
				parameterValues[5].Value = DBNull.Value;
			}
			parameterValues[6].Value = course_r_Evaluation.CreateTime;
			if (null != course_r_Evaluation.Remark)
			{
				parameterValues[7].Value = course_r_Evaluation.Remark;
			}
			else
			{
				parameterValues[7].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameterValues);

			// Output values are filled in once ExecuteNonQuery returns. If the procedure leaves
			// @EvaluationID NULL, the unboxing cast throws InvalidCastException.
			course_r_Evaluation.EvaluationID = (int)parameterValues[0].Value;
		}

		#endregion

		#region Get

		/// <summary>
		/// Returns one page of evaluations for a course as a DataTable and reports the total match
		/// count through totalRecords. The paging bounds, sort text, userLoged and status are
		/// passed as they are, so how they filter and order rows is decided by the procedure.
		/// </summary>
		public DataTable GetPagedListByCourse(int startRowIndex, int maximumRows, string sortExpression, int courseId, int userLoged, int status, out int totalRecords)
		{
			DataTable lstCourse_r_Evaluation = new DataTable();

			const String sql = "dbo.Pr_Course_r_Evaluation_GetPagedListByCourse";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
			if (parameterValues == null)
			{
				// @ReturnValue at index 6 receives the procedure's RETURN value, which this method
				// treats as the total record count.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@CourseID", SqlDbType.Int),
					new SqlParameter("@UserLoged", SqlDbType.Int),
                    new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, (byte)0, (byte)0, String.Empty, DataRowVersion.Default, null)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
			}

			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
			// @SortExpression is declared as VarChar without a size, so the parameter length is
			// taken from the value passed.
			parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = courseId;
			parameterValues[4].Value = userLoged;
            parameterValues[5].Value = status;

			// ExecuteDataset reads every result and closes its connection before returning, so the
			// return value at index 6 is already set when it is read below. Only the first result
			// table is kept.
			lstCourse_r_Evaluation = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues).Tables[0];
			
			totalRecords = (int)parameterValues[6].Value;
			return lstCourse_r_Evaluation;
		}

        /// <summary>
        /// Returns only the first result table of the per-course statistics procedure for the given
        /// course and user. There is no output or return parameter, so the table carries the whole
        /// result.
        /// </summary>
        public DataTable StatisticByCourse(int courseId, int userLoged)
        {
            DataTable dtStatic = new DataTable();

            const String sql = "dbo.[Pr_Course_r_Evaluation_StatByCourse]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@UserLoged", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
            }

            parameterValues[0].Value = courseId;
            parameterValues[1].Value = userLoged;
           
            dtStatic = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues).Tables[0];

            return dtStatic;
        }

        /// <summary>
        /// Works the same way as StatisticByCourse but calls the average statistics procedure. The
        /// two parameter arrays are cached under different procedure names, so they do not collide.
        /// </summary>
        public DataTable AverageStatByCourse(int courseId, int userLoged)
        {
            DataTable dtStatic = new DataTable();

            const String sql = "dbo.[Pr_Course_r_Evaluation_AverageStateByCourse]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@UserLoged", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
            }

            parameterValues[0].Value = courseId;
            parameterValues[1].Value = userLoged;

            dtStatic = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues).Tables[0];

            return dtStatic;
        }

        /// <summary>
        /// Records an audit decision on an existing evaluation. Only EvaluationID, Status, Author
        /// and AuthorTime are sent; the entity's other fields are ignored.
        /// </summary>
        public void AuditEvaluation(Course_r_Evaluation evaluation)
        {
            const String sql = "dbo.[Pr_Course_r_Evaluation_Audit]";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{ 
                    new SqlParameter("@EvaluationID", SqlDbType.Int),
                    new SqlParameter("@Status", SqlDbType.Int),
                    new SqlParameter("@Author", SqlDbType.Int),
                    new SqlParameter("@AuthorTime", SqlDbType.DateTime)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameterValues);
            }

            parameterValues[0].Value = evaluation.EvaluationID;
            parameterValues[1].Value = evaluation.Status;
            parameterValues[2].Value = evaluation.Author;
            parameterValues[3].Value = evaluation.AuthorTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameterValues);
        }

        /// <summary>
        /// Calls the same audit procedure with loose values instead of an entity. Both overloads
        /// build an identical four-parameter layout, so whichever runs first populates the shared
        /// cache entry for the other.
        /// </summary>
        public void AuditEvaluation(int evaluationID, int status, int author, DateTime authortime)
        {
            const String sql = "dbo.[Pr_Course_r_Evaluation_Audit]";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{ 
                    new SqlParameter("@EvaluationID", SqlDbType.Int),
                    new SqlParameter("@Status", SqlDbType.Int),
                    new SqlParameter("@Author", SqlDbType.Int),
                    new SqlParameter("@AuthorTime", SqlDbType.DateTime)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameterValues);
            }

            parameterValues[0].Value = evaluationID;
            parameterValues[1].Value = status;
            parameterValues[2].Value = author;
            parameterValues[3].Value = authortime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameterValues);
        }

        /// <summary>
        /// Sends a user ID and a list of course IDs as a single string, and returns the value in
        /// the first column of the first row.
        /// </summary>
        public string UserEvaluated(int userID, string courseIDList) { 
        
            const String sql = "dbo.Pr_Course_r_Evaluation_Evaluated";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
            
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.VarChar)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
            }

            parameterValues[0].Value = userID;
            // @CourseID is an unsized VarChar, so the whole list is passed with a length taken
            // from the string.
            parameterValues[1].Value = courseIDList;

            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues).Tables[0];

            // An empty result set makes Rows[0] throw, and a NULL value makes the string cast
            // throw InvalidCastException.
            return (string)dt.Rows[0][0];
        }


		#endregion

		#region Private Methods

		/// <summary>
		/// Builds an entity from the reader's current row, so the caller must already have called
		/// Read. Columns are located by name: GetOrdinal throws if any of the eleven listed columns
		/// is absent, while a NULL column just leaves the matching property at its default.
		/// </summary>
		private Course_r_Evaluation PopulateCourse_r_EvaluationFromDataReader(SqlDataReader reader)
		{
			Course_r_Evaluation course_r_Evaluation = new Course_r_Evaluation();
			
			int EvaluationID = reader.GetOrdinal("EvaluationID");
			if(!reader.IsDBNull(EvaluationID))
			{
				course_r_Evaluation.EvaluationID = reader.GetInt32(EvaluationID);
			}
			int CourseID = reader.GetOrdinal("CourseID");
			if(!reader.IsDBNull(CourseID))
			{
				course_r_Evaluation.CourseID = reader.GetInt32(CourseID);
			}
			int EvaluationItemCode = reader.GetOrdinal("EvaluationItemCode");
			if(!reader.IsDBNull(EvaluationItemCode))
			{
				course_r_Evaluation.EvaluationItemCode = reader.GetString(EvaluationItemCode);
			}
			int EvaluationContent = reader.GetOrdinal("EvaluationContent");
			if(!reader.IsDBNull(EvaluationContent))
			{
				course_r_Evaluation.EvaluationContent = reader.GetString(EvaluationContent);
			}
			int UserID = reader.GetOrdinal("UserID");
			if(!reader.IsDBNull(UserID))
			{
				course_r_Evaluation.UserID = reader.GetInt32(UserID);
			}
			int StudentCode = reader.GetOrdinal("StudentCode");
			if(!reader.IsDBNull(StudentCode))
			{
				course_r_Evaluation.StudentCode = reader.GetString(StudentCode);
			}
			int CreateTime = reader.GetOrdinal("CreateTime");
			if(!reader.IsDBNull(CreateTime))
			{
				course_r_Evaluation.CreateTime = reader.GetDateTime(CreateTime);
			}
			int Remark = reader.GetOrdinal("Remark");
			if(!reader.IsDBNull(Remark))
			{
				course_r_Evaluation.Remark = reader.GetString(Remark);
			}
            // Status, Author and AuthorTime are the same fields that AuditEvaluation writes, so
            // the result set must include them too.
            int Status = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(Status))
            {
                course_r_Evaluation.Status = reader.GetInt32(Status);
            }
            int Author = reader.GetOrdinal("Author");
            if (!reader.IsDBNull(Author))
            {
                course_r_Evaluation.Author = reader.GetInt32(Author);
            }
            int AuthorTime = reader.GetOrdinal("AuthorTime");
            if (!reader.IsDBNull(AuthorTime))
            {
                course_r_Evaluation.AuthorTime = reader.GetDateTime(AuthorTime);
            }

			return course_r_Evaluation;
		}

		#endregion
	}
}
