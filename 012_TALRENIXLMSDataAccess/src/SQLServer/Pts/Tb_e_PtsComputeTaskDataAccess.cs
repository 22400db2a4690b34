/*
 * Maps task records to stored procedures on the database named by ConnectionString.LoggingWrite.
 * Each public method gets a parameter array from SqlHelperParameterCache, keyed by connection
 * string and procedure name. On a cache miss it builds and caches that array. It then fills values
 * by array index and runs the procedure through SqlHelper. Read methods turn each result row into
 * an entity through PopulateTb_e_PtsComputeTaskFromDataReader. Add writes the new key back onto
 * the entity, and GetPagedList reports the total row count through the procedure's return value.
 */
using System;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.Pts;
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess;
using System.Data.SqlClient;
namespace TALRENIX.LMS.DataAccess.SQLServer.Pts
{
	/// <summary>
	/// Summary description for Tb_e_PtsComputeTaskDataAccess.
	/// </summary>
	public class Tb_e_PtsComputeTaskDataAccess
	{
		/// <summary>
		/// Inserts the entity and then copies the key produced by the procedure back into its
		/// PtsComputeTaskId.
		/// </summary>
		public void Add(Tb_e_PtsComputeTask tb_e_PtsComputeTask)
		{
			string spName = "dbo.Pr_tb_e_PtsComputeTask_Insert";

			// The array is built only when the cache has nothing for this connection and
			// procedure. The index-based assignments below assume the order of the array built
			// here, so adding or reordering a parameter means changing every index that follows
			// it.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
											new SqlParameter("@PtsComputeTaskId", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, String.Empty, DataRowVersion.Default, null),
											new SqlParameter("@TaskType", SqlDbType.Int),
											new SqlParameter("@Status", SqlDbType.Int),
											new SqlParameter("@BatchId", SqlDbType.Int),
											new SqlParameter("@CourseId", SqlDbType.Int),
											new SqlParameter("@RequesterId", SqlDbType.Int),
											new SqlParameter("@RequestDate", SqlDbType.DateTime)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
			}
			
			// Assignment starts at index 1 because index 0 is the output parameter, which the
			// procedure fills in.
			commandParameters[1].Value = tb_e_PtsComputeTask.TaskType;
			commandParameters[2].Value = tb_e_PtsComputeTask.Status;
			commandParameters[3].Value = tb_e_PtsComputeTask.BatchId;
			commandParameters[4].Value = tb_e_PtsComputeTask.CourseId;
			commandParameters[5].Value = tb_e_PtsComputeTask.RequesterId;
			// DateTime.MinValue means "no date" and is sent as SQL NULL. For example, an entity
			// whose RequestDate was never set stores NULL rather than the earliest DateTime.
			if (tb_e_PtsComputeTask.RequestDate != DateTime.MinValue) 
			{
				commandParameters[6].Value = tb_e_PtsComputeTask.RequestDate;
			}
			else
			{
				commandParameters[6].Value = DBNull.Value;
			}
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);
			// The key is read after execution so that the caller can pass the same entity straight
			// to Save or Remove.
			tb_e_PtsComputeTask.PtsComputeTaskId = (int)commandParameters[0].Value;
			
		}

		/// <summary>
		/// Deletes the row with the given key by calling the delete procedure with that single
		/// parameter.
		/// </summary>
		public void Remove(int ptsComputeTaskId)
		{
			string spName = "dbo.Pr_tb_e_PtsComputeTask_Delete";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
											new SqlParameter("@PtsComputeTaskId", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
			}
			
			commandParameters[0].Value = ptsComputeTaskId;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);
		}

		/// <summary>
		/// Updates the row matching PtsComputeTaskId. It uses the same parameter layout as Add,
		/// except that the key here is an input rather than an output.
		/// </summary>
		public void Save(Tb_e_PtsComputeTask tb_e_PtsComputeTask)
		{
			string spName = "dbo.Pr_tb_e_PtsComputeTask_Update";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
											new SqlParameter("@PtsComputeTaskId", SqlDbType.Int),
											new SqlParameter("@TaskType", SqlDbType.Int),
											new SqlParameter("@Status", SqlDbType.Int),
											new SqlParameter("@BatchId", SqlDbType.Int),
											new SqlParameter("@CourseId", SqlDbType.Int),
											new SqlParameter("@RequesterId", SqlDbType.Int),
											new SqlParameter("@RequestDate", SqlDbType.DateTime)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
			}
			
			commandParameters[0].Value = tb_e_PtsComputeTask.PtsComputeTaskId;
			commandParameters[1].Value = tb_e_PtsComputeTask.TaskType;
			commandParameters[2].Value = tb_e_PtsComputeTask.Status;
			commandParameters[3].Value = tb_e_PtsComputeTask.BatchId;
			commandParameters[4].Value = tb_e_PtsComputeTask.CourseId;
			commandParameters[5].Value = tb_e_PtsComputeTask.RequesterId;
			// Applies the same MinValue-to-NULL rule as Add, so inserts and updates store a
			// missing date the same way.
			if (tb_e_PtsComputeTask.RequestDate != DateTime.MinValue) 
			{
				commandParameters[6].Value = tb_e_PtsComputeTask.RequestDate;
			}
			else
			{
				commandParameters[6].Value = DBNull.Value;
			}
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);
		}

		/// <summary>
		/// Returns null when no row matches the key.
		/// </summary>
		public Tb_e_PtsComputeTask GetById(int ptsComputeTaskId)
		{
			Tb_e_PtsComputeTask tb_e_PtsComputeTask = null;

			string spName = "dbo.Pr_tb_e_PtsComputeTask_GetByPk";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
											new SqlParameter("@PtsComputeTaskId", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
			}
			
			commandParameters[0].Value = ptsComputeTaskId;
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
			{
				// Only the first row is mapped, and any further rows are ignored.
				if (reader.Read()) 
				{
					tb_e_PtsComputeTask = this.PopulateTb_e_PtsComputeTaskFromDataReader(reader);
				}
			}
			return tb_e_PtsComputeTask;
		}

		/// <summary>
		/// The procedure takes no parameters, so null is passed and no cache lookup is needed. An
		/// empty result gives an empty list, never null.
		/// </summary>
		public List<Tb_e_PtsComputeTask> GetAll()
		{
			string spName = "dbo.Pr_tb_e_PtsComputeTask_GetAll";
			List<Tb_e_PtsComputeTask> list = new List<Tb_e_PtsComputeTask>();
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, null))
			{
				while (reader.Read()) 
				{
					Tb_e_PtsComputeTask tb_e_PtsComputeTask = this.PopulateTb_e_PtsComputeTaskFromDataReader(reader);
					list.Add(tb_e_PtsComputeTask);
				}
			}
			return list;
		}

		/// <summary>
		/// The paging, sort and criteria arguments are passed to the procedure unchanged. How they
		/// are applied is up to the procedure. totalRecords is taken from its return value.
		/// </summary>
		public List<Tb_e_PtsComputeTask> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<Tb_e_PtsComputeTask> list = new List<Tb_e_PtsComputeTask>();

			string spName = "dbo.Pr_tb_e_PtsComputeTask_GetPagedList";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			if (commandParameters == null)
			{
				// @ReturnValue sits at index 4 and is never given a value here. It only receives
				// the procedure's return code.
				commandParameters = new SqlParameter[] {
											new SqlParameter("@StartRowIndex", SqlDbType.Int),
											new SqlParameter("@MaximumRows", SqlDbType.Int),
											new SqlParameter("@SortExpression", SqlDbType.VarChar),
											new SqlParameter("@Criteria", SqlDbType.VarChar),
											new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, String.Empty, DataRowVersion.Default, null)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
			}
			
			commandParameters[0].Value = startRowIndex;
			commandParameters[1].Value = maximumRows;
			commandParameters[2].Value = sortExpression;
			commandParameters[3].Value = criteria;
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
			{
				while (reader.Read()) 
				{
					Tb_e_PtsComputeTask tb_e_PtsComputeTask = this.PopulateTb_e_PtsComputeTaskFromDataReader(reader);
					list.Add(tb_e_PtsComputeTask);
				}
			}
			// This read comes after the using block because in ADO.NET a command's output and
			// return values become available only once its data reader is closed.
			totalRecords = (int)commandParameters[4].Value;
			return list;
		}

		/// <summary>
		/// Finds each column by name with GetOrdinal, so the order of columns in the result set
		/// does not matter, but a missing column throws. A NULL column leaves that property at
		/// whatever value a new Tb_e_PtsComputeTask already holds.
		/// </summary>
		private Tb_e_PtsComputeTask PopulateTb_e_PtsComputeTaskFromDataReader(SqlDataReader reader)
		{
			Tb_e_PtsComputeTask tb_e_PtsComputeTask = new Tb_e_PtsComputeTask();
			int fieldIndex;
			fieldIndex = reader.GetOrdinal("PtsComputeTaskId");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.PtsComputeTaskId = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("TaskType");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.TaskType = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.Status = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("BatchId");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.BatchId = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("CourseId");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.CourseId = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("RequesterId");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.RequesterId = reader.GetInt32(fieldIndex);
			// Together with the MinValue check in Add and Save, this keeps a missing date from
			// being written back as a real value: a stored NULL is not copied onto the entity.
			fieldIndex = reader.GetOrdinal("RequestDate");
			if (!reader.IsDBNull(fieldIndex))
				tb_e_PtsComputeTask.RequestDate = reader.GetDateTime(fieldIndex);
			return tb_e_PtsComputeTask;
		}

	}
}
