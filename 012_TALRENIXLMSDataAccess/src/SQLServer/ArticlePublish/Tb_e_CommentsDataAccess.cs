/*
 * Stores and reads comment records in SQL Server through the dbo.Pr_tb_e_Comments_* stored
 * procedures, called via SqlHelper. Writes use ConnectionString.LMSWrite and reads use
 * ConnectionString.LMSRead. Each method with parameters first asks SqlHelperParameterCache for an
 * array under the connection string and procedure name, builds and caches one on a miss, and then
 * sets values by array position. All three reading methods build entities through one shared
 * mapper, and the insert writes the generated ID back into the entity it was given.
 */
using System;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
///


// ========== 程序功能及作用说明 =====================================
// 程序功能：页面提交评论的相关数据操作类
// ======================================================================
///

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
	///
	/// Tb_e_Comments Data Access class for SQL Server managing TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments
	/// 

	public class Tb_e_CommentsDataAccess
	{

		///
		/// Insert a new record in the Tb_e_Comments
		/// 

		public void Add(TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments tb_e_Comments)
		{			
			// The index positions below follow the array built on a cache miss, so inserting or
			// reordering a parameter there means renumbering every Value assignment.
			string spName = "dbo.Pr_tb_e_Comments_Insert";		
			// CommandText: Name of Stored Procedure
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			// Pull from

			if (parameterArray == null)
			{
				// @CommentID is an output parameter so the procedure can return the new ID; the
				// other six are inputs, in the order the assignments below use.
				parameterArray = new SqlParameter[] { new SqlParameter("@CommentID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@CommentConent", SqlDbType.VarChar, 2000),
					new SqlParameter("@LevelCode", SqlDbType.VarChar, 10),
					new SqlParameter("@SendObjectID", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@UserType", SqlDbType.VarChar, 10)};
					// Add to
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
			}
			// Null strings become DBNull.Value so the procedure receives SQL NULL; the other
			// fields are assigned directly.
			parameterArray[1].Value = tb_e_Comments.UserID;
			// UserID
			if (tb_e_Comments.CommentConent!= null )
			parameterArray[2].Value = tb_e_Comments.CommentConent;
			// CommentConent
			else
			parameterArray[2].Value = DBNull.Value;
			if (tb_e_Comments.LevelCode!= null )
			parameterArray[3].Value = tb_e_Comments.LevelCode;
			// LevelCode
			else
			parameterArray[3].Value = DBNull.Value;
			parameterArray[4].Value = tb_e_Comments.SendObjectID;
			// SendObjectID
			parameterArray[5].Value = tb_e_Comments.CreateTime;
			// CreateTime
			parameterArray[6].Value = tb_e_Comments.UserType;
			// UserType
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
			
			// Read after execution, when the output holds the ID set by the procedure; for example
			// a returned 57 leaves tb_e_Comments.CommentID at 57. The cast throws if the output
			// comes back as DBNull.
			tb_e_Comments.CommentID = (int) parameterArray[0].Value;
			// Update property
		}

		///
		/// Delete an existing record in the Tb_e_Comments
		/// 

		public void Remove(int commentID)
		{
			// Deletes by primary key only, and no result is read back, so a missing ID is not
			// reported here.
			string spName = "dbo.Pr_tb_e_Comments_Delete";			// CommandText: Name of Stored Procedure
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			// Pull from

			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] { new SqlParameter("@CommentID", SqlDbType.Int)	};
					// Add to
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
			}
			parameterArray[0].Value = commentID;
			// CommentID
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
		}

		///
		/// Update an existing record in the Tb_e_Comments
		/// 

		public void Save(TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments tb_e_Comments)
		{			
			// Has its own cache entry. Unlike the insert array it has no UserType, so an update
			// sends CommentID plus five fields and leaves the user type out.
			string spName = "dbo.Pr_tb_e_Comments_Update";		
			// CommandText: Name of Stored Procedure
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			// Pull from

			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] { new SqlParameter("@CommentID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@CommentConent", SqlDbType.VarChar, 2000),
					new SqlParameter("@LevelCode", SqlDbType.VarChar, 10),
					new SqlParameter("@SendObjectID", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};
					// Add to
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
			}
			// CommentID is an input here and identifies the row to update.
			parameterArray[0].Value = tb_e_Comments.CommentID;
			// CommentID
			parameterArray[1].Value = tb_e_Comments.UserID;
			// UserID
			if (tb_e_Comments.CommentConent!= null )
			parameterArray[2].Value = tb_e_Comments.CommentConent;
			// CommentConent
			else
			parameterArray[2].Value = DBNull.Value;
			if (tb_e_Comments.LevelCode!= null )
			parameterArray[3].Value = tb_e_Comments.LevelCode;
			// LevelCode
			else
			parameterArray[3].Value = DBNull.Value;
			parameterArray[4].Value = tb_e_Comments.SendObjectID;
			// SendObjectID
			parameterArray[5].Value = tb_e_Comments.CreateTime;
			// CreateTime
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
		}

		///
		/// Get an existing record in the Tb_e_Comments
		/// 

		public TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments GetById(int commentID)
		{			TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments tb_e_Comments = null;
			// Stays null when the procedure returns no row, so callers must check the result.
			string spName = "dbo.Pr_tb_e_Comments_GetByPK";		
			// CommandText: Name of Stored Procedure
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			// Pull from

			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] { new SqlParameter("@CommentID", SqlDbType.Int)	};
					// Add to
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
			}
			parameterArray[0].Value = commentID;
			// CommentID
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
			{
				if(reader.Read())
				{
					tb_e_Comments = this.PopulateTb_e_CommentsFromDataReader(reader);
				}
			}
			return tb_e_Comments;
		}

		///
		/// Get all records in the Tb_e_Comments
		/// 

		public List<TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments> GetAll()
		{			
			// CommandText: Name of Stored Procedure
			string spName = "dbo.Pr_tb_e_Comments_GetAll";
			List <TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments> answer = new List<TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments>();
			// Passes null as the parameter array because the procedure takes none; when there are
			// no rows the list is empty, not null.
			using (SqlDataReader reader=SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName,null))
			{
				while (reader.Read())
					answer.Add (this.PopulateTb_e_CommentsFromDataReader (reader));
			}
			return answer;
		}

		///
		/// Gets a paged list of records in the Tb_e_Comments
		/// 

		public List<TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments> GetPagedList ( int startRowIndex, 
 int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments> answer = new List<TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments>();
			// CommandText: Name of Stored Procedure
			string spName = "dbo.Pr_tb_e_Comments_GetPagedList";

			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterArray == null)
			{
				// @ReturnValue captures the procedure's RETURN value, which becomes totalRecords.
				parameterArray = new SqlParameter[] { new SqlParameter("@StartRowIndex", SqlDbType.Int), 
					new SqlParameter("@MaximumRows", SqlDbType.Int), 
					new SqlParameter("@SortExpression", SqlDbType.VarChar), 
					new SqlParameter("@Criteria", SqlDbType.VarChar), 
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null) 
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
			}

			parameterArray[0].Value = startRowIndex;
			parameterArray[1].Value = maximumRows;
			// sortExpression and criteria are passed through as given; the procedure decides how
			// to apply them.
			parameterArray[2].Value = sortExpression;
			parameterArray[3].Value = criteria;
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
			{
				while(reader.Read())
				{
					answer.Add(this.PopulateTb_e_CommentsFromDataReader(reader));
				}
			}
			// Read only after the using block has disposed the reader, because SqlClient fills
			// output and return values when the reader closes; inside the loop it would not yet
			// hold the count.
			totalRecords = (int) parameterArray[4].Value;
			return answer;
		}

		///
		/// Maps columns from the datareader to the Tb_e_Comments instance
		/// 

		private TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments PopulateTb_e_CommentsFromDataReader(SqlDataReader reader)
		{
			// Maps by column name. A NULL column leaves the property at its default, and if any of
			// these six columns is missing from a procedure's result, GetOrdinal throws. UserType
			// is not read, so entities from these reads leave it unset.
			TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments tb_e_Comments = new TALRENIX.LMS.BusinessEntities.ArticlePublish.Tb_e_Comments();
			int ordinal = reader.GetOrdinal("CommentID");

			if (!reader.IsDBNull(ordinal)) 
			{
				tb_e_Comments.CommentID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("UserID");

			if (!reader.IsDBNull(ordinal)) 
			{
				tb_e_Comments.UserID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("CommentConent");

			if (!reader.IsDBNull(ordinal)) 
			{
				tb_e_Comments.CommentConent = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("LevelCode");

			if (!reader.IsDBNull(ordinal)) 
			{
				tb_e_Comments.LevelCode = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("SendObjectID");

			if (!reader.IsDBNull(ordinal)) 
			{
				tb_e_Comments.SendObjectID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("CreateTime");

			if (!reader.IsDBNull(ordinal)) 
			{
				tb_e_Comments.CreateTime = reader.GetDateTime(ordinal);
			}
			
			return tb_e_Comments;
		}
	}
}
