/*
 * Maps Jallanor_Notice objects to SQL Server stored-procedure calls through the Application Blocks
 * SqlHelper. Add, Remove and Save use the ConnectionString.LMSWrite connection, and the read
 * methods use ConnectionString.LMSRead. Each method asks SqlHelperParameterCache for a parameter
 * array keyed by connection string and procedure name. It builds and caches that array only when
 * none is cached yet, then assigns values by array position. GetById and GetAll turn rows into
 * entities through PopulateJallanor_NoticeFromDataReader, while GetPagedList returns a raw DataSet
 * and reports a total count through its out parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using Microsoft.ApplicationBlocks.Data;
//local
using TALRENIX.LMS.BusinessEntities.Notice;

namespace TALRENIX.LMS.DataAccess.SQLServer.Notice
{
	/// <summary>
	/// Data Access class for Jallanor_Notice.
	/// </summary>
	public class Jallanor_NoticeDataAccess
	{
		#region Insert records into database
        /// <summary>
        /// Insert a Jallanor_Notice into database.
        /// </summary>
        /// <param name="jallanor_Notice">Jallanor_Notice object.</param>
        public void Add(Jallanor_Notice jallanor_Notice)
        {
			string procName = "dbo.Pr_jallanor_Notice_Insert";
			
			// When the cache has no set for this connection and procedure, the array below is
			// built and stored, and later calls skip that step. Values are assigned by index
			// afterwards, so indexes 0 to 5 must match the order the array is declared in.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			if (parameters == null)
			{
				// @ID is declared as an Output parameter, so the procedure fills it and its value
				// can be read back once the call finishes.
				parameters = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@Title", SqlDbType.NVarChar, 400),
					new SqlParameter("@Context", SqlDbType.NVarChar, 4000),
					new SqlParameter("@Flag", SqlDbType.VarChar, 50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime),
					new SqlParameter("@ViewOrder", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
			}
		
			// A null Title is sent as DBNull, but an empty string is sent as an empty string.
			// Context below follows the same rule.
			if (jallanor_Notice.Title != null)
			{
				parameters[1].Value = jallanor_Notice.Title;
			}
			else
			{
				parameters[1].Value = System.DBNull.Value;
			}
			
			if (jallanor_Notice.Context != null)
			{
				parameters[2].Value = jallanor_Notice.Context;
			}
			else
			{
				parameters[2].Value = System.DBNull.Value;
			}
			
			// Flag is treated differently: both null and "" become DBNull. A notice saved with an
			// empty Flag therefore stores NULL, and reading it back leaves Flag at its default.
			if (!String.IsNullOrEmpty(jallanor_Notice.Flag))
			{
				parameters[3].Value = jallanor_Notice.Flag;
			}
			else
			{
				parameters[3].Value = System.DBNull.Value;
			}
			// CreateDate and ViewOrder are assigned without a null check.
			parameters[4].Value = jallanor_Notice.CreateDate;
			parameters[5].Value = jallanor_Notice.ViewOrder;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
			// Runs only after ExecuteNonQuery returns. The output value is unboxed to int and
			// written onto the caller's object, so the caller can read the new key once Add
			// returns.
			jallanor_Notice.ID = (int)parameters[0].Value;
        }
		#endregion

		#region Delete record
		/// <summary>
		/// Remove a Jallanor_Notice from database by Primary Key.
		/// </summary>
		/// <param name="iD">Notice ID.</param>
		public void Remove(int iD)		{

			string procName = "dbo.Pr_jallanor_Notice_Delete";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);			
			if (parameters == null)
			{
				parameters = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
			}
		
			// The key goes into slot 0, the only parameter in this set.
			parameters[0].Value = iD;
			
			// The affected-row count from ExecuteNonQuery is discarded. Removing an ID that does
			// not exist returns normally with no signal to the caller.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);			
			return;
		}
		#endregion
		
		#region Update records
		/// <summary>
		/// Save a Jallanor_Notice into database.
		/// </summary>
		/// <param name="jallanor_Notice">Jallanor_Notice object.</param>
		public void Save(Jallanor_Notice jallanor_Notice)
		{
			string procName = "dbo.Pr_jallanor_Notice_Update";
			// Same layout as Add, except that @ID is a plain input here and selects the row to
			// update.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			if (parameters == null)
			{
				parameters = new SqlParameter[]
				{
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@Title", SqlDbType.NVarChar, 400),
					new SqlParameter("@Context", SqlDbType.NVarChar, 4000),
					new SqlParameter("@Flag", SqlDbType.VarChar, 50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime),
					new SqlParameter("@ViewOrder", SqlDbType.Int)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
			}
			
			// The ID must already exist in the table, because this call never creates a row.
			parameters[0].Value = jallanor_Notice.ID;
			if (jallanor_Notice.Title != null)
			{
				parameters[1].Value = jallanor_Notice.Title;
			}
			else
			{
				parameters[1].Value = System.DBNull.Value;
			}
			
			if (jallanor_Notice.Context != null)
			{
				parameters[2].Value = jallanor_Notice.Context;
			}
			else
			{
				parameters[2].Value = System.DBNull.Value;
			}
			
			// The Flag rule matches Add: an empty string is stored as NULL.
			if (!String.IsNullOrEmpty(jallanor_Notice.Flag))
			{
				parameters[3].Value = jallanor_Notice.Flag;
			}
			else
			{
				parameters[3].Value = System.DBNull.Value;
			}
			parameters[4].Value = jallanor_Notice.CreateDate;
			parameters[5].Value = jallanor_Notice.ViewOrder;			
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
			
			return;
		}
		#endregion				

		#region Get records
		/// <summary>
		/// Get a Jallanor_Notice from database by Primary Key.
		/// </summary>
		/// <param name="iD">Notice ID.</param>
		/// <returns>The notice, or null if none was found.</returns>
		public Jallanor_Notice GetById(int iD)
		{
			Jallanor_Notice jallanor_Notice = null;
			string procName = "dbo.Pr_jallanor_Notice_GetByPK";
			
			// Reads use the LMSRead connection. Its parameter sets are cached under a different
			// key from those cached for LMSWrite.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
			if (parameters == null)
			{
				parameters = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
			}
		
			parameters[0].Value = iD;
			
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
			{
				// Only the first row is mapped. When the procedure returns no rows, the method
				// returns the null it started with.
				if (reader.Read())
				{
					jallanor_Notice = PopulateJallanor_NoticeFromDataReader(reader);
				}
			}
			return jallanor_Notice;
		}
		
		#region Get all
		/// <summary>
		/// Get all records from Jallanor_Notices table
		/// </summary>
		public List<Jallanor_Notice> GetAll()
		{
			string procName = "dbo.Pr_jallanor_Notice_GetAll";
			List<Jallanor_Notice> _Jallanor_Notices = new List<Jallanor_Notice>();
			
			// The explicit cast selects the SqlParameter[] overload and sends no parameters.
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, (SqlParameter[])null))
			{
				// An empty result gives an empty list, not null.
				while (reader.Read())
				{
					_Jallanor_Notices.Add(PopulateJallanor_NoticeFromDataReader(reader));
				}
			}
			return _Jallanor_Notices;
		}
		#endregion		
		
		#region Get paged records
		/// <summary>
		/// Get paged records from Jallanor_Notices.
		/// </summary>
		public DataSet GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			DataSet _Jallanor_Notices = new DataSet();
			string procName = "dbo.Pr_jallanor_Notice_GetPagedList";

			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
			if (parameters == null)
			{
				// @ReturnValue captures the procedure's RETURN value, and the method passes that
				// value out as totalRecords.
				parameters = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
			}
			
			parameters[0].Value = startRowIndex;
			parameters[1].Value = maximumRows;
			// sortExpression and criteria are passed through exactly as received.
			parameters[2].Value = sortExpression;
			parameters[3].Value = criteria;
			
			_Jallanor_Notices = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters);
			// This value is read only after ExecuteDataset has finished, because the RETURN value
			// is not available before the command completes. Unboxing it to int requires the
			// procedure to return a value.
			totalRecords = (int)parameters[4].Value;
			return _Jallanor_Notices;
		}		
		#endregion
		#endregion
		
		#region Private methods
		/// <summary>
		/// Each column is looked up by name, so a result set without one of these columns throws. A
		/// NULL column leaves that property at the value a new Jallanor_Notice starts with.
		/// </summary>
		private Jallanor_Notice PopulateJallanor_NoticeFromDataReader(SqlDataReader reader)
		{
			// Starts from a new entity, so any column that is NULL keeps the value a new
			// Jallanor_Notice starts with.
			Jallanor_Notice _jallanor_Notice = new Jallanor_Notice();	
			
			int iD = reader.GetOrdinal("ID");
			if (!reader.IsDBNull(iD))
			{
				// GetInt32 requires the column to hold an integer value. Any other stored type
				// makes the read throw rather than convert.
				_jallanor_Notice.ID = reader.GetInt32(iD);
			}
			int title = reader.GetOrdinal("Title");
			if (!reader.IsDBNull(title))
			{
				_jallanor_Notice.Title = reader.GetString(title);
			}
			int context = reader.GetOrdinal("Context");
			if (!reader.IsDBNull(context))
			{
				_jallanor_Notice.Context = reader.GetString(context);
			}
			int flag = reader.GetOrdinal("Flag");
			if (!reader.IsDBNull(flag))
			{
				_jallanor_Notice.Flag = reader.GetString(flag);
			}

			int createDate = reader.GetOrdinal("CreateDate");
			if (!reader.IsDBNull(createDate))
			{
				// GetDateTime likewise expects a date/time column. A NULL value is skipped by the
				// check above.
				_jallanor_Notice.CreateDate = reader.GetDateTime(createDate);
			}
			int viewOrder = reader.GetOrdinal("ViewOrder");
			if (!reader.IsDBNull(viewOrder))
			{
				_jallanor_Notice.ViewOrder = reader.GetInt32(viewOrder);
			}
			
			return _jallanor_Notice;
		}

		#endregion	
	}
}
