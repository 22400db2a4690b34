/*
 * Reads and writes OperatingRecords rows keyed by RecordsCode through stored procedures for
 * insert, update, delete, fetch one, fetch all and a paged fetch. Each parameterised call reuses a
 * parameter array cached per connection string and procedure name, creates it on first use, and
 * fills it by position. Writes use ConnectionString.LMSWrite and reads use LMSRead. Every read
 * path sends its rows through PopulateOperatingRecordsFromDataReader. GetPagedList also hands back
 * a total count taken from the procedure's return value.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw; 
using Open.Foundation.Utils;

#endregion ----------------------------------

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw 
{
	public class OperatingRecordsDataAccess
	{

		#region Methods

        public void Add(OperatingRecords operatingRecords)
		{
			const string spName = "dbo.Pr_tb_e_OperatingRecords_Insert";

			// This is null until the set for this procedure and connection string has been cached,
			// so only the first call builds the array below.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
				
            if (parameterValues == null)
            {

				// Values are assigned below by index 0 to 3, so this order must stay in step with
				// those assignments. The two strings are sized 50, so longer text is cut to 50
				// characters when sent.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@RecordsCode", SqlDbType.VarChar, 50),
					new SqlParameter("@RecordsName", SqlDbType.VarChar, 50),
					new SqlParameter("@RecordsRead", SqlDbType.Int),
					new SqlParameter("@RecordsScore", SqlDbType.Int)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			// Null strings are replaced with DBNull to store SQL NULL. RecordsRead and
			// RecordsScore are assigned below without a null check.
			if (operatingRecords.RecordsCode != null)
			{
				parameterValues[0].Value = operatingRecords.RecordsCode;
			}
			else
			{
				parameterValues[0].Value = DBNull.Value;
			}
			
			if (operatingRecords.RecordsName != null)
			{
				parameterValues[1].Value = operatingRecords.RecordsName;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			
			parameterValues[2].Value = operatingRecords.RecordsRead;
			
			parameterValues[3].Value = operatingRecords.RecordsScore;
			

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		public void Remove(string recordsCode)
		{
            const string spName = "dbo.Pr_tb_e_OperatingRecords_Delete";


			// This uses the same cache-or-build pattern with a single key parameter; RecordsCode
			// selects the row to delete.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
						
            if (parameterValues == null)
            {

				parameterValues = new SqlParameter[]{
					new SqlParameter("@RecordsCode", SqlDbType.VarChar, 50)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			parameterValues[0].Value = recordsCode;
            

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

        
		/// <summary>
		/// This sends the same four parameters, in the same order and with the same null handling
		/// as Add, to the update procedure. RecordsCode identifies the row to change.
		/// </summary>
		public void Save(OperatingRecords operatingRecords)
		{
			const string spName = "dbo.Pr_tb_e_OperatingRecords_Update";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
						
            if (parameterValues == null)
            {
				parameterValues = new SqlParameter[]{
					new SqlParameter("@RecordsCode", SqlDbType.VarChar, 50),
					new SqlParameter("@RecordsName", SqlDbType.VarChar, 50),
					new SqlParameter("@RecordsRead", SqlDbType.Int),
					new SqlParameter("@RecordsScore", SqlDbType.Int)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			
			if (operatingRecords.RecordsCode != null)
			{
				parameterValues[0].Value = operatingRecords.RecordsCode;
			}
			else
			{
				parameterValues[0].Value = DBNull.Value;
			}
			
			if (operatingRecords.RecordsName != null)
			{
				parameterValues[1].Value = operatingRecords.RecordsName;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			
			parameterValues[2].Value = operatingRecords.RecordsRead;
			
			parameterValues[3].Value = operatingRecords.RecordsScore;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		public OperatingRecords GetById(string recordsCode)
		{
            OperatingRecords operatingRecords = null;

            const string spName = "dbo.Pr_tb_e_OperatingRecords_GetByPk";

			// Reads use their own cache entry because the key includes LMSRead rather than
			// LMSWrite.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
						
            if (parameterValues == null)
            {
				parameterValues = new SqlParameter[]{
					new SqlParameter("@RecordsCode", SqlDbType.VarChar, 50)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}
			
			parameterValues[0].Value = recordsCode;
			
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is mapped. When nothing matches, operatingRecords stays null
                // and null is returned.
                if (reader.Read())
                {
                    operatingRecords = PopulateOperatingRecordsFromDataReader(reader);
				}
			}
            return operatingRecords;
		}
        
        

		/// <summary>
		/// This call takes no parameters, so there is no cache lookup. It returns an empty list,
		/// not null, when the procedure yields no rows.
		/// </summary>
		public List<OperatingRecords> GetAll()
		{
			const string spName = "dbo.Pr_tb_e_OperatingRecords_GetAll";

			List<OperatingRecords> operatingRecordss = new List<OperatingRecords>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
			{
                while (reader.Read())
				{
                    operatingRecordss.Add(PopulateOperatingRecordsFromDataReader(reader));
				}
			}

			return operatingRecordss;
		}

        /// <example>
        /// <remarks>
        /// 返回结果集，带参数
        /// </remarks>
        /// </example>
		public List<OperatingRecords> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<OperatingRecords> operatingRecordss = new List<OperatingRecords>();

            const string spName = "dbo.Pr_tb_e_OperatingRecords_GetPagedList";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
						
            if (parameterValues == null)
            {
				// The fifth entry is declared as a ReturnValue, so it carries the procedure's
				// RETURN result back instead of sending input. startRowIndex and maximumRows are
				// passed through unchanged, so how the page is cut is decided by the procedure.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}
			
			parameterValues[0].Value = startRowIndex;
			
			parameterValues[1].Value = maximumRows;
			
			parameterValues[2].Value = sortExpression;
			
            parameterValues[3].Value = criteria;

            // An output or return value on a command is set only after its reader is closed. That
            // is why the count is read after this using block has disposed the reader.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
                while (reader.Read())
				{
                    operatingRecordss.Add(PopulateOperatingRecordsFromDataReader(reader));
				}
			}

            // The stored procedure is using the 'return' statement to pass back the total number of records, 
            // so override out totalRecords parameter with @ReturnValue
            totalRecords = (int)parameterValues[4].Value;
            
            return operatingRecordss;
		}

/// <summary>
/// 生成实体类
/// </summary>

		private OperatingRecords PopulateOperatingRecordsFromDataReader(SqlDataReader reader)
		{
            OperatingRecords operatingRecords = new OperatingRecords();
			
			// GetOrdinal throws when the column is missing from the result set. Columns that are
			// NULL are skipped, so the entity keeps its default for them.
			int recordsCodeColumnIndex = reader.GetOrdinal("RecordsCode");
			if (!reader.IsDBNull(recordsCodeColumnIndex))
            {
                operatingRecords.RecordsCode = reader.GetString(recordsCodeColumnIndex);
			}
			int recordsNameColumnIndex = reader.GetOrdinal("RecordsName");
			if (!reader.IsDBNull(recordsNameColumnIndex))
                operatingRecords.RecordsName = reader.GetString(recordsNameColumnIndex);
			int recordsReadColumnIndex = reader.GetOrdinal("RecordsRead");
			if (!reader.IsDBNull(recordsReadColumnIndex))
                operatingRecords.RecordsRead = reader.GetInt32(recordsReadColumnIndex);
			int recordsScoreColumnIndex = reader.GetOrdinal("RecordsScore");
			if (!reader.IsDBNull(recordsScoreColumnIndex))
                operatingRecords.RecordsScore = reader.GetInt32(recordsScoreColumnIndex);


            return operatingRecords;
        }
		#endregion Methods
	}          
}
