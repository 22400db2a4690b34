namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;

	using Microsoft.ApplicationBlocks.Data;

	using TALRENIX.LMS.BusinessEntities.Inquiry;

	/// <summary>
	/// DataAccess : Tb_r_AnswerResultDataAccess.
	///		Function: 答案结果表，保存问卷调查用户选择的答案，可保存多个答案。
	/// </summary>
	public class Tb_r_AnswerResultDataAccess
	{
		#region Add(...)

		/// <summary>
		/// Adds a new record into the tb_r_AnswerResult table.
		/// </summary>
		/// <param name="tb_r_AnswerResult">A Tb_r_AnswerResult instance</param>
		public void Add(Tb_r_AnswerResult tb_r_AnswerResult)
		{
			const string spName = "dbo.Pr_tb_r_AnswerResult_Insert";

			// Parameter sets are cached per connection and procedure; the write procedures here
			// share LMSWrite, and the index assignments below rely on the order in which each set
			// was first built.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

			if (parameterValues == null)
			{
				// Index 0 is the AnswerResultID output; BatchID, TitleID and Answer follow from
				// index 1.
				parameterValues = new SqlParameter[] 
				{
										new SqlParameter("@AnswerResultID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
										new SqlParameter("@BatchID", SqlDbType.Int),
										new SqlParameter("@TitleID", SqlDbType.Int),
										new SqlParameter("@Answer", SqlDbType.VarChar, 200)};
				// Stored so that later calls reuse this array instead of building a new one.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			// Set up the parameter values
			parameterValues[1].Value = tb_r_AnswerResult.BatchID;
			// BatchID and TitleID are ints and always sent; a BatchID of 0 is sent as 0, so the
			// answer is tied to whatever batch 0 means to the database.
			parameterValues[2].Value = tb_r_AnswerResult.TitleID;

			if (tb_r_AnswerResult.Answer != null)
			{
				parameterValues[3].Value = tb_r_AnswerResult.Answer;
			}
			else
			{
				// A null answer goes in as DBNull; a non-null answer is sent as VarChar with a
				// size of 200.
				parameterValues[3].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
			// The new key is read back only after the call; the cast throws if the procedure
			// leaves the output as DBNull.
			tb_r_AnswerResult.AnswerResultID = (int) parameterValues[0].Value;
		}

		#endregion

		#region Remove(...)

		/// <summary>
		/// Removes an existing record from the tb_r_AnswerResult table.
		/// </summary>
		/// <param name="answerResultID">The original AnswerResultID</param>
		public void Remove(int answerResultID)
		{
			const string spName = "dbo.Pr_tb_r_AnswerResult_Delete";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] 
				{
										new SqlParameter("@AnswerResultID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			// Set up the parameter values
			parameterValues[0].Value = answerResultID;

			// No affected-row count is checked, so deleting an id that does not exist raises no
			// error here.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		#endregion

		#region Save(...)

		/// <summary>
		/// Saves the changes to an existing record in the tb_r_AnswerResult table.
		/// </summary>
		/// <param name="tb_r_AnswerResult">A Tb_r_AnswerResult instance</param>
		public void Save(Tb_r_AnswerResult tb_r_AnswerResult)
		{
			const string spName = "dbo.Pr_tb_r_AnswerResult_Update";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

			if (parameterValues == null)
			{
				// Unlike the insert set, AnswerResultID is an input here and identifies the row to
				// change; all three other columns are overwritten.
				parameterValues = new SqlParameter[] 
				{
										new SqlParameter("@AnswerResultID", SqlDbType.Int),
										new SqlParameter("@BatchID", SqlDbType.Int),
										new SqlParameter("@TitleID", SqlDbType.Int),
										new SqlParameter("@Answer", SqlDbType.VarChar, 200)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			// Set up the parameter values
			parameterValues[0].Value = tb_r_AnswerResult.AnswerResultID;
			parameterValues[1].Value = tb_r_AnswerResult.BatchID;
			parameterValues[2].Value = tb_r_AnswerResult.TitleID;

			if (tb_r_AnswerResult.Answer != null)
			{
				parameterValues[3].Value = tb_r_AnswerResult.Answer;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}

			// As with Remove, updating a missing id is not reported.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		#endregion

		#region GetById(...)

		/// <summary>
		/// Gets a Tb_r_AnswerResult record from the tb_r_AnswerResult table.
		/// </summary>
		public Tb_r_AnswerResult GetById(int answerResultID)
		{
			// Stays null when no row matches, so callers get null rather than an exception for an
			// unknown id.
			Tb_r_AnswerResult tb_r_AnswerResult = null;

			const string spName = "dbo.Pr_tb_r_AnswerResult_GetByPK";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] 
				{
										new SqlParameter("@AnswerResultID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}

			// Set up the parameter values
			parameterValues[0].Value = answerResultID;

			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
				// Only the first row is read; the id is a key, so at most one row is expected.
				if (reader.Read())
				{
					tb_r_AnswerResult = PopulateTb_r_AnswerResultFromDataReader(reader);
				}
			}
			return tb_r_AnswerResult;
		}

		#endregion

		#region GetAll

		/// <summary>
		/// Returns a List of all existing records from the tb_r_AnswerResult table.
		/// </summary>
		/// <returns>Returns a List of Tb_r_AnswerResult instances</returns>
		public List<Tb_r_AnswerResult> GetAll()
			{
				const string spName = "dbo.Pr_tb_r_AnswerResult_GetAll";

				List<Tb_r_AnswerResult> tb_r_AnswerResultList = new List<Tb_r_AnswerResult>();

				// Passing null sends no parameters, so the procedure must take none.
				using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
				{
					// Every row is loaded into memory; an empty table gives an empty list, never
					// null.
					while (reader.Read())
					{
						tb_r_AnswerResultList.Add(PopulateTb_r_AnswerResultFromDataReader(reader));
					}
				}			
				return tb_r_AnswerResultList;
			}

		#endregion

		#region GetPagedList(...)

		/// <summary>
		/// Gets a paged list of Tb_r_AnswerResult records from the tb_r_AnswerResult table.
		/// </summary>
		/// <remarks>
		/// After calling the GetPagedList method, get the total number of records available by 
		/// checking the value of the totalRecords parameter.
		/// </remarks>
		/// <param name="startRowIndex">Row number at which to start reading.</param>
		/// <param name="maximumRows">Number of rows to return.</param>		
		/// <param name="totalRecords">total number of rows</param>
		/// <returns>A List containing the results</returns>
		public List<Tb_r_AnswerResult> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, 
									string criteria, out int totalRecords)
		{
			List<Tb_r_AnswerResult> tb_r_AnswerResultList = new List<Tb_r_AnswerResult>();

			const string spName = "dbo.Pr_tb_r_AnswerResult_GetPagedList";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] 
				{
										new SqlParameter("@StartRowIndex", SqlDbType.Int),
										new SqlParameter("@MaximumRows", SqlDbType.Int),
										new SqlParameter("@SortExpression", SqlDbType.VarChar),
										new SqlParameter("@Criteria", SqlDbType.VarChar),
										new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}

			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
			parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = criteria;

			// Execute the stored procedure
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
				// Build the collection from all the records returned by the select statement
				while (reader.Read())
				{
					tb_r_AnswerResultList.Add(PopulateTb_r_AnswerResultFromDataReader(reader));
				}
			}

			// parameterValues is an array of type SqlParameter
			// In this stored procedure the [ReturnValue] is the 5th parameter, hence index 4 being used below.
			totalRecords = (int) parameterValues[4].Value;

			return tb_r_AnswerResultList;
		}

		#endregion

		#region PopulateTb_r_AnswerResultFromDataReader(...)

		/// <summary>
		/// 从DataReader读取数据并填充成Tb_r_AnswerResult实体
		/// </summary>
		/// <returns>返回Tb_r_AnswerResult</returns>
		private Tb_r_AnswerResult PopulateTb_r_AnswerResultFromDataReader(SqlDataReader reader)
		{		
			Tb_r_AnswerResult tb_r_AnswerResult = new Tb_r_AnswerResult();

			// Columns are found by name; a DBNull value leaves that property at the entity's
			// default.
			int answerResultIDIndex = reader.GetOrdinal("AnswerResultID");
			if (!reader.IsDBNull(answerResultIDIndex))
			{
				tb_r_AnswerResult.AnswerResultID = reader.GetInt32(answerResultIDIndex);
			}
			int batchIDIndex = reader.GetOrdinal("BatchID");
			if (!reader.IsDBNull(batchIDIndex))
			{
				tb_r_AnswerResult.BatchID = reader.GetInt32(batchIDIndex);
			}
			int titleIDIndex = reader.GetOrdinal("TitleID");
			if (!reader.IsDBNull(titleIDIndex))
			{
				tb_r_AnswerResult.TitleID = reader.GetInt32(titleIDIndex);
			}
			int answerIndex = reader.GetOrdinal("Answer");
			if (!reader.IsDBNull(answerIndex))
			{
				tb_r_AnswerResult.Answer = reader.GetString(answerIndex);
			}

			return tb_r_AnswerResult;
		}

		#endregion
	}
}
