using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
	/// <summary>
	/// Class to handle database queries for Tb_e_CommentItem
	/// </summary>
	public class Tb_e_CommentItemDataAccess
	{
		///<summary>
		/// Add
		///</summary>
		public void Add(Tb_e_CommentItem tb_e_CommentItem)
		{
			// Parameters are filled by position, so every index below must follow the order of the
			// array declared here.
			string procName = "dbo.Pr_tb_e_CommentItem_Insert";
			
			
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			/* if the cache didn't return a parameterArray the first time the query runs - we need to create set the parameters and cache them                 */
			if (parameterArray == null)
			{
				// @CommentItemID is output only and returns the new key.
				parameterArray = new SqlParameter[] {
					new SqlParameter("@CommentItemID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null), 
					new SqlParameter("@CommentItemName", SqlDbType.VarChar, 200), 
					new SqlParameter("@Status", SqlDbType.Int), 
					new SqlParameter("@CommentItemType", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameterArray);
			}
			
			// A null name is sent as DBNull.
			if( tb_e_CommentItem.CommentItemName != null )
			{
			parameterArray[1].Value = tb_e_CommentItem.CommentItemName;
			}
			else
			{
			parameterArray[1].Value = System.DBNull.Value;
			}
			
			parameterArray[2].Value = tb_e_CommentItem.Status;
			
			parameterArray[3].Value = tb_e_CommentItem.CommentItemType;
			
			
			// The output @CommentItemID is read back into the entity after execution. If the
			// procedure leaves it as DBNull, the int cast throws.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameterArray);
			
			// return the new primary key
			tb_e_CommentItem.CommentItemID = (int)parameterArray[0].Value;
		}
		
		
		
		///<summary>
		/// Delete
		///</summary>
		public void Remove(int commentItemID)
		{
			string procName = "dbo.Pr_tb_e_CommentItem_Delete";
			
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			/* if the cache didn't return a parameterArray the first time the query runs - we need to create set the parameters and cache them                 */
			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] {
					new SqlParameter("@CommentItemID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameterArray);
			}
			
			parameterArray[0].Value = commentItemID;
			
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameterArray);
		}
		
		/// <summary>
		/// Save
		/// </summary>
		public void Save(Tb_e_CommentItem tb_e_CommentItem)
		{
			// Overwrites name, status and type of the row selected by CommentItemID.
			string procName = "dbo.Pr_tb_e_CommentItem_Update";
			
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			/* if the cache didn't return a parameterArray the first time the query runs - we need to create set the parameters and cache them                 */
			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] {
					new SqlParameter("@CommentItemID", SqlDbType.Int), 
					new SqlParameter("@CommentItemName", SqlDbType.VarChar, 200), 
					new SqlParameter("@Status", SqlDbType.Int), 
					new SqlParameter("@CommentItemType", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameterArray);
			}
			
			parameterArray[0].Value = tb_e_CommentItem.CommentItemID;
			
			if( tb_e_CommentItem.CommentItemName != null )
			{
			parameterArray[1].Value = tb_e_CommentItem.CommentItemName;
			}
			else
			{
			parameterArray[1].Value = System.DBNull.Value;
			}
			
			parameterArray[2].Value = tb_e_CommentItem.Status;
			
			parameterArray[3].Value = tb_e_CommentItem.CommentItemType;
			
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameterArray);
		}
		/// <summary>
		/// GetTb_e_CommentItemById
		/// </summary>
		public Tb_e_CommentItem GetById(int commentItemID)
		{
			Tb_e_CommentItem tb_e_CommentItem = null;
			
			string procName = "dbo.Pr_tb_e_CommentItem_GetByPK";
			
			// Reads use LMSRead and writes use LMSWrite. The cache is looked up by connection
			// string and procedure name, so each connection keeps its own set.
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName); ;
			/* if the cache didn't return a parameterArray the first time the query runs - we need to create set the parameters and cache them                 */
			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] {
					new SqlParameter("@CommentItemID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameterArray);
			}
			
			parameterArray[0].Value = commentItemID;
			
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameterArray))
			{
				// Returns null when no row has this id.
				if (reader.Read())
				{
					tb_e_CommentItem = PopulateTb_e_CommentItemFromDataReader(reader);
				}
			}
			
			return tb_e_CommentItem;
			
		}
		
		/// <summary>
		/// GetTb_e_CommentItemAll
		/// </summary>
		public List<Tb_e_CommentItem> GetAll()
		{
			
			var list = new List<Tb_e_CommentItem>();
			
			string procName = "dbo.Pr_tb_e_CommentItem_GetAll";
			
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName))
			{
				while (reader.Read())
				{
					list.Add(PopulateTb_e_CommentItemFromDataReader(reader));
				}
			}
			
			return list;
			
		}
		
		/// <summary>
		/// GetPagedList
		/// </summary>
		public List<Tb_e_CommentItem> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			var list = new List<Tb_e_CommentItem>();
			
			string procName = "dbo.Pr_tb_e_CommentItem_GetPagedList";
			
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName); ;
			/* if the cache didn't return a parameterArray the first time the query runs - we need to create set the parameters and cache them                 */
			if (parameterArray == null)
			{
				// @ReturnValue receives the procedure's RETURN value, which is used as the total
				// record count.
				parameterArray = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int), 
					new SqlParameter("@MaximumRows", SqlDbType.Int), 
					new SqlParameter("@SortExpression", SqlDbType.VarChar), 
					new SqlParameter("@Criteria", SqlDbType.VarChar), 
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameterArray);
			}
			
			parameterArray[0].Value = startRowIndex;
			
			parameterArray[1].Value = maximumRows;
			
			parameterArray[2].Value = sortExpression;
			
			parameterArray[3].Value = criteria;
			
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameterArray))
			{
				while (reader.Read())
				{
					list.Add(PopulateTb_e_CommentItemFromDataReader(reader));
				}
			}
			
			// SqlClient fills return and output values only after the reader is closed, so this
			// read must stay after the using block. The int cast throws if no value was returned.
			totalRecords = (int)parameterArray[4].Value;
			return list;
			
		}
		
		
		#region Private Methods
		
		
		/// <summary>
		/// PopulateTb_e_CommentItemFromDataReader
		/// </summary>
		private Tb_e_CommentItem PopulateTb_e_CommentItemFromDataReader(SqlDataReader reader)
		{
			Tb_e_CommentItem tb_e_CommentItem = new Tb_e_CommentItem();
			// Every column only overwrites the default when it is not DBNull. GetOrdinal throws if
			// the procedure's result lacks one of these four columns.
			if (reader.IsDBNull(reader.GetOrdinal("CommentItemID"))==false)
				tb_e_CommentItem.CommentItemID = reader.GetInt32(reader.GetOrdinal("CommentItemID"));

			if (reader.IsDBNull(reader.GetOrdinal("CommentItemName"))==false)
				tb_e_CommentItem.CommentItemName = reader.GetString(reader.GetOrdinal("CommentItemName"));

			if (reader.IsDBNull(reader.GetOrdinal("Status"))==false)
				tb_e_CommentItem.Status = reader.GetInt32(reader.GetOrdinal("Status"));

			if (reader.IsDBNull(reader.GetOrdinal("CommentItemType"))==false)
				tb_e_CommentItem.CommentItemType = reader.GetInt32(reader.GetOrdinal("CommentItemType"));

			return tb_e_CommentItem;
		}
		
		#endregion
	}
}
