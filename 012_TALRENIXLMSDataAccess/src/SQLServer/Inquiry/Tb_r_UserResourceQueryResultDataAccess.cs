namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;

	using Microsoft.ApplicationBlocks.Data;

	using TALRENIX.LMS.BusinessEntities.Inquiry;

	/// <summary>
	/// DataAccess : Tb_r_UserResourceQueryResultDataAccess.
	///		Function: 问卷调查结果表，保存用户某次调查的调查结果。
	/// </summary>
	public class Tb_r_UserResourceQueryResultDataAccess
	{
        /// <summary>
        /// 是否往表里插入数据
        /// </summary>
        /// <param name="queryID"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool IsHasJoined(int queryID, string userName,string userType,string resourceType,string resourceCode)
        {
            // Counts rows matching all five values, so an answer to the same questionnaire counts
            // as taking part only for the same user, user type and resource.
            string sql = @" SELECT COUNT(*) FROM tb_r_UserResourceQueryResult WHERE QueryID=@QueryID AND userName=@UserName AND userType=@UserType AND ResourceTypeCode=@ResourceTypeCode AND ResourceCode=@ResourceCode";
            // Null arguments are sent as empty strings, not DBNull, because "column = NULL" never
            // matches in SQL and the count would always be zero; with an empty string a null only
            // matches rows stored with empty text.
            SqlParameter[] parameterValues = new SqlParameter[]
            {
                new SqlParameter("@QueryID", queryID),
                new SqlParameter("@UserName", userName ?? string.Empty),
                new SqlParameter("@UserType", userType ?? string.Empty),
                new SqlParameter("@ResourceTypeCode", resourceType ?? string.Empty),
                new SqlParameter("@ResourceCode", resourceCode ?? string.Empty)};
            // Reads from the LMSRead connection. COUNT(*) always returns one int row, so the cast
            // does not meet a null result.
            int count = (int)Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, sql, parameterValues);
            return  count>0;
        }
		#region Add(...)

		/// <summary>
		/// Adds a new record into the tb_r_UserResourceQueryResult table.
		/// </summary>
		/// <param name="tb_r_UserResourceQueryResult">A Tb_r_UserResourceQueryResult instance</param>
		public void Add(Tb_r_UserResourceQueryResult tb_r_UserResourceQueryResult)
		{
			// The parameter array is cached per connection string and procedure name and reused on
			// later calls, so its order is fixed: the index writes below depend on it and must
			// change together with it.
			const string spName = "dbo.Pr_tb_r_UserResourceQueryResult_Insert";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

			// Null only on the first call for this connection and procedure; later calls get the
			// cached set back.
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] 
				{
										new SqlParameter("@BatchID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
										new SqlParameter("@UserName", SqlDbType.VarChar, 50),
										new SqlParameter("@UserType", SqlDbType.VarChar, 10),
										new SqlParameter("@QueryID", SqlDbType.Int),
										new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar, 2),
										new SqlParameter("@ResourceCode", SqlDbType.VarChar, 36),
										new SqlParameter("@CreateTime", SqlDbType.DateTime)};
				// Cached against LMSWrite, the same connection the insert runs on, so the lookup
				// above finds it next time.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			// Set up the parameter values
			if (tb_r_UserResourceQueryResult.UserName != null)
			{
				// Index 0 is the BatchID output, so input values start at index 1.
				parameterValues[1].Value = tb_r_UserResourceQueryResult.UserName;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}

			if (tb_r_UserResourceQueryResult.UserType != null)
			{
				parameterValues[2].Value = tb_r_UserResourceQueryResult.UserType;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}

			// QueryID is an int and is always sent; a default of 0 is passed as 0, not as DBNull.
			parameterValues[3].Value = tb_r_UserResourceQueryResult.QueryID;

			if (tb_r_UserResourceQueryResult.ResourceTypeCode != null)
			{
				parameterValues[4].Value = tb_r_UserResourceQueryResult.ResourceTypeCode;
			}
			else
			{
				parameterValues[4].Value = DBNull.Value;
			}

			if (tb_r_UserResourceQueryResult.ResourceCode != null)
			{
				parameterValues[5].Value = tb_r_UserResourceQueryResult.ResourceCode;
			}
			else
			{
				parameterValues[5].Value = DBNull.Value;
			}

			// CreateTime is sent as it is; if the entity leaves it unset, that default value
			// reaches the procedure.
			parameterValues[6].Value = tb_r_UserResourceQueryResult.CreateTime;

			// The call must finish before index 0 is read, because the output value is only filled
			// in after execution.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
			// Writes the new batch key back to the entity so the caller can use it as the BatchID
			// of the answer rows. The cast throws if the procedure leaves the output as DBNull.
			tb_r_UserResourceQueryResult.BatchID = (int) parameterValues[0].Value;
		}

		#endregion

		#region GetPagedList(...)

		/// <summary>
		/// Gets a paged list of Tb_r_UserResourceQueryResult records.
		/// </summary>
		/// <remarks>
		/// After calling the GetPagedList method, get the total number of records available by 
		/// checking the value of the totalRecords parameter. 
		/// 
		/// This method returns the list of records as a DataTable as opposed to a List of BusinessEntities: 
		///      Although using a List of BusinessEntities may arguably be more consistent with the architecture of the application, 
		///      to return a paged result a new class would need to be created to wrap the list and the total number of records. 
		///      To avoid overcomplicating the code, a DataTable is used instead.
		/// </remarks> 
		/// <param name="startRowIndex">Row number at which to start reading.</param>
		/// <param name="maximumRows">Number of rows to return.</param>		
		/// <param name="totalRecords">total number of rows</param>
		/// <returns>A DataTable containing the results</returns>
		public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, 
									string criteria, out int totalRecords)
		{
			const string spName = "dbo.Pr_tb_r_UserResourceQueryResult_GetPagedList";

			// The paged list reads through LMSRead, unlike Add, so its parameter set is cached
			// under that connection.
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

			// Rows start at startRowIndex and at most maximumRows are returned; how these map to
			// SQL is decided by the procedure.
			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
			// The sort expression and criteria are handed to the procedure as given, and both are
			// sized as VarChar with no fixed length here.
			parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = criteria;

			// Execute the stored procedure
			DataTable returnValue = (SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues)).Tables[0];

			// parameterValues is an array of type SqlParameter
			// In this stored procedure the [ReturnValue] is the 5th parameter, hence index 4 being used below.
			totalRecords = (int) parameterValues[4].Value;
			// totalRecords is the procedure's return value, the total row count across all pages,
			// not the row count of the returned table.
			return returnValue;
		}

		#endregion

		#region PopulateTb_r_UserResourceQueryResultFromDataReader(...)

		/// <summary>
		/// 从DataReader读取数据并填充成Tb_r_UserResourceQueryResult实体
		/// </summary>
		/// <returns>返回Tb_r_UserResourceQueryResult</returns>
		private Tb_r_UserResourceQueryResult PopulateTb_r_UserResourceQueryResultFromDataReader(SqlDataReader reader)
		{
			Tb_r_UserResourceQueryResult tb_r_UserResourceQueryResult = new Tb_r_UserResourceQueryResult();

			// Each column is looked up by name, so the column order in the procedure's result does
			// not matter, but a missing column throws.
			int batchIDIndex = reader.GetOrdinal("BatchID");
			// A DBNull column leaves the property at the entity's default, so a null in the
			// database cannot be told apart from that default.
			if (!reader.IsDBNull(batchIDIndex))
			{
				tb_r_UserResourceQueryResult.BatchID = reader.GetInt32(batchIDIndex);
			}
			int userNameIndex = reader.GetOrdinal("UserName");
			if (!reader.IsDBNull(userNameIndex))
			{
				tb_r_UserResourceQueryResult.UserName = reader.GetString(userNameIndex);
			}
			int userTypeIndex = reader.GetOrdinal("UserType");
			if (!reader.IsDBNull(userTypeIndex))
			{
				tb_r_UserResourceQueryResult.UserType = reader.GetString(userTypeIndex);
			}
			int queryIDIndex = reader.GetOrdinal("QueryID");
			if (!reader.IsDBNull(queryIDIndex))
			{
				tb_r_UserResourceQueryResult.QueryID = reader.GetInt32(queryIDIndex);
			}
			int resourceTypeCodeIndex = reader.GetOrdinal("ResourceTypeCode");
			if (!reader.IsDBNull(resourceTypeCodeIndex))
			{
				tb_r_UserResourceQueryResult.ResourceTypeCode = reader.GetString(resourceTypeCodeIndex);
			}
			int resourceCodeIndex = reader.GetOrdinal("ResourceCode");
			if (!reader.IsDBNull(resourceCodeIndex))
			{
				tb_r_UserResourceQueryResult.ResourceCode = reader.GetString(resourceCodeIndex);
			}
			int createTimeIndex = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(createTimeIndex))
			{
				tb_r_UserResourceQueryResult.CreateTime = reader.GetDateTime(createTimeIndex);
			}

			return tb_r_UserResourceQueryResult;
		}

		#endregion
	}
}
