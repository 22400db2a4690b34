/*
 * Wraps the SQL Server stored procedures for courseware questions: insert, update, delete,
 * lookups, paging, per-user answer storage and checks for whether a final test is allowed. Each
 * method builds its SqlParameter array once per connection string and procedure name, stores it
 * with SqlHelperParameterCache, and later takes it back from the cache, then assigns values by
 * array index and runs the procedure through SqlHelper. Because values are set by position, each
 * method's index assignments must follow the order in which its array was built. Writes and some
 * reads go to ConnectionString.LMSWrite and the remaining reads to LMSRead, so each connection has
 * its own cache entry. PopulateRs_e_QuestionFromDataReader turns reader rows into Rs_e_Question
 * entities for GetById and GetAll.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
	/// <summary>
	/// Summary description for Rs_e_QuestionDataAccess.
	/// </summary>
    public class Rs_e_QuestionDataAccess
	{


        /// <summary>
        /// 获取课件对应各种题型的题目个数
        /// </summary>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public string GetCourseWareTypeNum(string courseWareID, string questionType)
        {
            string spName = "dbo.Pr_rs_e_Question_GetCourseWareTypeNum";
            // The cache key is connection string plus procedure name; the array is built only when
            // nothing is cached yet.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
			 new SqlParameter("@CourseWareID",SqlDbType.Int)
			 ,new SqlParameter("@QuestionType",SqlDbType.Int)
			 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            // Convert.ToInt32 turns a null string into 0 and throws FormatException for
            // non-numeric text, e.g. "12" becomes 12.
            parameterValues[0].Value = Convert.ToInt32(courseWareID);
            parameterValues[1].Value = Convert.ToInt32(questionType);
            DataSet ds;
            ds = SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
            // Only the first cell of the first table is returned; an empty result throws, and a
            // DBNull cell becomes an empty string.
            return ds.Tables[0].Rows[0][0].ToString();
        }



        /// <summary>
        /// 获取课程的所有题目信息


        /// </summary>
        /// <param name="coursewareID"></param>
        /// <param name="questionNum_S"></param>
        /// <param name="questionNum_M"></param>
        /// <returns></returns>
        public DataSet GetCourseWareQuestionList(string coursewareID, string questionNum_S, string questionNum_M)
        {
            string spName = "dbo.Pr_rs_e_Question_GetCourseWareQuestionList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
			 new SqlParameter("@CoursewareID",SqlDbType.Int)
			 ,new SqlParameter("@QuestionNum_S",SqlDbType.Int)
			 ,new SqlParameter("@QuestionNum_M",SqlDbType.Int)
			 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            parameterValues[0].Value = Convert.ToInt32(coursewareID);
            // The two counts are passed to the procedure as integers, so non-numeric strings fail
            // here before any database call.
            parameterValues[1].Value = Convert.ToInt32(questionNum_S);
            parameterValues[2].Value = Convert.ToInt32(questionNum_M);
            DataSet ds;
            ds = SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
            return ds;
        }



        /// <summary>
        /// 获取学习卡进入课件显示的该课件的试题信息以及用户的回答情况
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public DataSet GetUserCourseWareQuestion(string userID, string courseWareID)
        {
            string spName = "dbo.Pr_rs_e_Question_GetUserCourseWareQuestion";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
			 new SqlParameter("@UserID",SqlDbType.Int)
			 ,new SqlParameter("@CourseWareID",SqlDbType.Int)
			 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            parameterValues[0].Value = Convert.ToInt32(userID);
            parameterValues[1].Value = Convert.ToInt32(courseWareID);

            DataSet ds;
            // Read through the LMSWrite connection even though it only fetches data.
            ds = SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

            return ds;
        }

        /// <summary>
        /// 用户提交用户的录入的试题信息
        /// </summary>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public bool SetUserCourseWareAnswer(string userID, string courseWareID, string questionID, string userAnswer, string score)
        {
            string spName = "dbo.Pr_rs_e_Question_SetUserCourseWareAnswer";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                // The ReturnValue parameter at index 5 receives the procedure's RETURN code after
                // execution.
                parameterValues = new SqlParameter[] {
			 new SqlParameter("@UserID",SqlDbType.Int)
			 ,new SqlParameter("@CourseWareID",SqlDbType.Int)
			 ,new SqlParameter("@QuestionID",SqlDbType.VarChar)
			 ,new SqlParameter("@UserAnswer",SqlDbType.VarChar)
			 ,new SqlParameter("@Score",SqlDbType.VarChar)
             , new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
                                 false, 0, 0, string.Empty, DataRowVersion.Default, null)
			 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            parameterValues[0].Value = Convert.ToInt32(userID);
            parameterValues[1].Value = Convert.ToInt32(courseWareID);
            // QuestionID, the answer and the score are passed as strings, unlike the integer user
            // and courseware IDs.
            parameterValues[2].Value = questionID;
            parameterValues[3].Value = userAnswer;
            parameterValues[4].Value = score;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

            // Success means a return code of exactly 1; any other code gives false.
            return (int)parameterValues[5].Value == 1 ? true : false ;
        }



        
		/// <summary>
		/// Inserts a Rs_e_Question record. 
		/// </summary>
		/// <param name="rs_e_Question">Rs_e_Question entity</param>
		public  void Add(Rs_e_Question rs_e_Question)
		{
			string spName = "dbo.Pr_rs_e_Question_Insert";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if(parameterValues==null)
			{
			// Index 0 is an Output parameter, so its value is left unset before the call and the
			// procedure fills it with the new key.
			parameterValues = new SqlParameter[] {
			 new SqlParameter("@QuestionID",SqlDbType.Int, 4,
					ParameterDirection.Output, false, 0, 0, string.Empty,
					DataRowVersion.Default, null)			
			 ,new SqlParameter("@CourseWareID",SqlDbType.Int)
			 ,new SqlParameter("@QuestionName",SqlDbType.VarChar, 200)
			 ,new SqlParameter("@QuestionType",SqlDbType.Int)
			 ,new SqlParameter("@QuestionScore",SqlDbType.Int)
			 ,new SqlParameter("@OptionItem",SqlDbType.VarChar, 500)
			 ,new SqlParameter("@Answer",SqlDbType.VarChar, 20)
			 ,new SqlParameter("@CreateUser",SqlDbType.Int)
			 ,new SqlParameter("@CreateTime",SqlDbType.DateTime)
			};
			SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,spName,parameterValues);
			}
			
			
			// Value-type fields are always sent; only reference fields and CreateTime can become
			// NULL.
			parameterValues[1].Value = rs_e_Question.CourseWareID;
			
			
			// A null string is sent as DBNull.Value so the column is stored as SQL NULL.
			if (rs_e_Question.QuestionName != null)
			{
				parameterValues[2].Value = rs_e_Question.QuestionName;
			}
			else
			{
				parameterValues[2].Value = System.DBNull.Value;
			}
			
			parameterValues[3].Value = rs_e_Question.QuestionType;
			parameterValues[4].Value = rs_e_Question.QuestionScore;
			
			if (rs_e_Question.OptionItem != null)
			{
				parameterValues[5].Value = rs_e_Question.OptionItem;
			}
			else
			{
				parameterValues[5].Value = System.DBNull.Value;
			}
			
			if (rs_e_Question.Answer != null)
			{
				parameterValues[6].Value = rs_e_Question.Answer;
			}
			else
			{
				parameterValues[6].Value = System.DBNull.Value;
			}
			
			parameterValues[7].Value = rs_e_Question.CreateUser;
			
			// DateTime.MinValue is taken to mean no time was set and is stored as NULL.
			if (rs_e_Question.CreateTime != System.DateTime.MinValue)
			{
				parameterValues[8].Value = rs_e_Question.CreateTime;
			}
			else
			{
				parameterValues[8].Value = System.DBNull.Value;
			}
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
			// Reads the generated key after execution and writes it back into the passed entity,
			// so the caller's object carries its new ID.
			rs_e_Question.QuestionID = (int) parameterValues[0].Value ;
			
			
			
			
		}



		/// <summary>
        /// Delete a Rs_e_Question record.
        /// </summary>
		/// <param name="questionID">Primary Key</param>
		public void Remove(
			int questionID
            )
		{
			string spName = "dbo.Pr_rs_e_Question_Delete";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if(parameterValues==null)
			{
			parameterValues = new SqlParameter[] {
			 new SqlParameter("@QuestionID",SqlDbType.Int)	 
			};
			SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,spName,parameterValues);
			}
			
			// Deletes by primary key only; no result or affected-row count is returned.
			parameterValues[0].Value = questionID;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
			
		}
		
		/// <summary>
		/// Saves a Rs_e_Question record.
		/// </summary>
		///<param name="rs_e_Question">Rs_e_Question entity</param>
		public  void Save(Rs_e_Question rs_e_Question)
		{
			string spName = "dbo.Pr_rs_e_Question_Update";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if(parameterValues==null)
			{
			// Same layout as the insert array, except QuestionID is an input here that selects the
			// row to update.
			parameterValues = new SqlParameter[] {
			 new SqlParameter("@QuestionID",SqlDbType.Int)
			 ,new SqlParameter("@CourseWareID",SqlDbType.Int)
			 ,new SqlParameter("@QuestionName",SqlDbType.VarChar, 200)
			 ,new SqlParameter("@QuestionType",SqlDbType.Int)
			 ,new SqlParameter("@QuestionScore",SqlDbType.Int)
			 ,new SqlParameter("@OptionItem",SqlDbType.VarChar, 500)
			 ,new SqlParameter("@Answer",SqlDbType.VarChar, 20)
			 ,new SqlParameter("@CreateUser",SqlDbType.Int)
			 ,new SqlParameter("@CreateTime",SqlDbType.DateTime)
			};
			SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,spName,parameterValues);
			}
			
			parameterValues[0].Value = rs_e_Question.QuestionID;
			parameterValues[1].Value = rs_e_Question.CourseWareID;
			
			if (rs_e_Question.QuestionName != null)
			{
				parameterValues[2].Value = rs_e_Question.QuestionName;
			}
			else
			{
				parameterValues[2].Value = System.DBNull.Value;
			}
			
			parameterValues[3].Value = rs_e_Question.QuestionType;
			parameterValues[4].Value = rs_e_Question.QuestionScore;
			
			if (rs_e_Question.OptionItem != null)
			{
				parameterValues[5].Value = rs_e_Question.OptionItem;
			}
			else
			{
				parameterValues[5].Value = System.DBNull.Value;
			}
			
			if (rs_e_Question.Answer != null)
			{
				parameterValues[6].Value = rs_e_Question.Answer;
			}
			else
			{
				parameterValues[6].Value = System.DBNull.Value;
			}
			
			parameterValues[7].Value = rs_e_Question.CreateUser;
			
			// Uses the same MinValue-to-NULL rule as Add, so an entity read with a NULL CreateTime
			// keeps the column NULL when saved.
			if (rs_e_Question.CreateTime != System.DateTime.MinValue)
			{
				parameterValues[8].Value = rs_e_Question.CreateTime;
			}
			else
			{
				parameterValues[8].Value = System.DBNull.Value;
			}
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}
		
		/// <summary>
		/// Gets a Rs_e_Question object.
		/// </summary>
		/// <param name="questionID">Primary Key</param>
		public Rs_e_Question GetById(
			int questionID
            )
		{
			// Stays null when no row matches, so callers must check for null.
			Rs_e_Question entity = null;
			string spName = "dbo.Pr_rs_e_Question_GetByPk";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if(parameterValues==null)
			{
				parameterValues = new SqlParameter[] {				
				 new SqlParameter("@QuestionID",SqlDbType.Int)				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,parameterValues);
			}
			parameterValues[0].Value = questionID;
			
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure,spName,parameterValues))
			{  	
					// Only the first row is mapped; any further rows are ignored.
					if (reader.Read())
					{
						entity = PopulateRs_e_QuestionFromDataReader(reader);
					}
				}
			return entity;
		}
		
		/// <summary>
		/// Gets all Rs_e_Question entities
		/// </summary>
		public List<Rs_e_Question> GetAll()
		{
			string spName = "dbo.Pr_rs_e_Question_GetAll";
			
			List<Rs_e_Question> lst = new List<Rs_e_Question>();
			// Runs without parameters; an empty result gives an empty list, not null.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure,spName,(SqlParameter[])null))
			{  	
				while (reader.Read())
				{	
					lst.Add(PopulateRs_e_QuestionFromDataReader(reader));
				}
			}
			return lst;
		}
		
		/// <summary>
		/// Gets a paged list of Rs_e_Question records.
		/// </summary>
		/// <param name="startRowIndex">Start Row Index</param>
		/// <param name="maximumRows">Max row to retrieve</param>
		/// <param name="sortExpression">Sort Expression</param>
		/// <param name="criteria">Search Criteria</param>
		/// <param name="totalRecords">total records</param>
		/// <returns>DataTable typed(to facilitate daTa binding). caller to cast on typed dataset</returns>
		public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			// This empty table is replaced by the first table of the result set.
			DataTable table = new DataTable();
			string spName = "dbo.Pr_rs_e_Question_GetPagedList";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if(parameterValues==null)
			{
			parameterValues = new SqlParameter[] {
			 new SqlParameter("@StartRowIndex",SqlDbType.Int)
			 ,new SqlParameter("@MaximumRows",SqlDbType.Int)
			 ,new SqlParameter("@SortExpression",SqlDbType.VarChar)
			 ,new SqlParameter("@Criteria",SqlDbType.VarChar)
			, new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
                                 false, 0, 0, string.Empty, DataRowVersion.Default, null)
			};
			SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,parameterValues);
			}
			
			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
			// The sort expression and criteria are handed to the procedure as plain strings.
			parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = criteria;
			table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
			// The total row count comes from the procedure's RETURN value at index 4, which is
			// only available after ExecuteDataset has finished.
			totalRecords = (int) parameterValues[4].Value;
			return table;
		}

		/// <summary>
		/// 判断是否满足课程结考条件
		/// </summary>
        public bool IsCanTest(int CourseWareID, int QuestionNum_STotal, int QuestionNum_MTotal)
		{
            bool bln = false;
			string spName = "dbo.Pr_rs_e_Question_isCanTest";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if(parameterValues==null)
			{
			parameterValues = new SqlParameter[] {
			 new SqlParameter("@CoursewareID",SqlDbType.Int)
			,new SqlParameter("@QuestionNum_S",SqlDbType.Int)
			,new SqlParameter("@QuestionNum_M",SqlDbType.Int)
			};
			SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,parameterValues);
			}
			
			parameterValues[0].Value = CourseWareID;
            parameterValues[1].Value = QuestionNum_STotal;
            parameterValues[2].Value = QuestionNum_MTotal;

			// A null scalar converts to 0 and so gives false; a DBNull scalar makes
			// Convert.ToInt32 throw.
			int i = Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues));

            // Only a result of exactly 1 allows the test.
            if(i == 1) bln = true ;

            return bln;
		}

		
		
		/// <summary>
		/// Creates a new Rs_e_Question object from the DataReader.
		/// </summary>
		/// <param name="reader">SqlDataReader</param>
		/// <returns>Rs_e_Question object</returns>
		private Rs_e_Question PopulateRs_e_QuestionFromDataReader(SqlDataReader reader)
		{
			Rs_e_Question rs_e_Question = new Rs_e_Question();			
			// GetOrdinal throws if the result set lacks a column, so every procedure that feeds
			// this method must return all nine columns.
			int indexQuestionID = reader.GetOrdinal("QuestionID");
			
			// NULL columns are skipped, so those properties keep the defaults of a new
			// Rs_e_Question (for example 0 or null).
			if (!reader.IsDBNull(indexQuestionID))
			{
				// GetInt32 requires the column to be a SQL int; other numeric types throw
				// InvalidCastException.
				rs_e_Question.QuestionID = reader.GetInt32(indexQuestionID);
			}
			
			int indexCourseWareID = reader.GetOrdinal("CourseWareID");
			
			if (!reader.IsDBNull(indexCourseWareID))
			{
				rs_e_Question.CourseWareID = reader.GetInt32(indexCourseWareID);
			}
			
			int indexQuestionName = reader.GetOrdinal("QuestionName");
			
			if (!reader.IsDBNull(indexQuestionName))
			{
				rs_e_Question.QuestionName = reader.GetString(indexQuestionName);
			}
			
			int indexQuestionType = reader.GetOrdinal("QuestionType");
			
			if (!reader.IsDBNull(indexQuestionType))
			{
				rs_e_Question.QuestionType = reader.GetInt32(indexQuestionType);
			}
			
			int indexQuestionScore = reader.GetOrdinal("QuestionScore");
			
			if (!reader.IsDBNull(indexQuestionScore))
			{
				rs_e_Question.QuestionScore = reader.GetInt32(indexQuestionScore);
			}
			
			int indexOptionItem = reader.GetOrdinal("OptionItem");
			
			if (!reader.IsDBNull(indexOptionItem))
			{
				rs_e_Question.OptionItem = reader.GetString(indexOptionItem);
			}
			
			int indexAnswer = reader.GetOrdinal("Answer");
			
			if (!reader.IsDBNull(indexAnswer))
			{
				rs_e_Question.Answer = reader.GetString(indexAnswer);
			}
			
			int indexCreateUser = reader.GetOrdinal("CreateUser");
			
			if (!reader.IsDBNull(indexCreateUser))
			{
				rs_e_Question.CreateUser = reader.GetInt32(indexCreateUser);
			}
			
			int indexCreateTime = reader.GetOrdinal("CreateTime");
			
			if (!reader.IsDBNull(indexCreateTime))
			{
				// A NULL CreateTime leaves the default value, which Save later writes back as
				// NULL.
				rs_e_Question.CreateTime = reader.GetDateTime(indexCreateTime);
			}
			
			return rs_e_Question;
		}
		
		
		
	}
}
