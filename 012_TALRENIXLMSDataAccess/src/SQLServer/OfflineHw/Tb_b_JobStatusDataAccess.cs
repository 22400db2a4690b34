/*
 * Stores and loads Tb_b_JobStatus rows, whose key is a short Status code, through stored
 * procedures for insert, update, delete, single fetch, full list and a paged list. Each method
 * that takes parameters reuses an array cached per connection string and procedure name, builds it
 * on the first call, and fills it by index. Writes run on ConnectionString.LMSWrite and reads on
 * LMSRead. All reads map rows with PopulateTb_b_JobStatusFromDataReader. The paged read also
 * returns a record count from the procedure's RETURN value.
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
	public class Tb_b_JobStatusDataAccess
	{

		#region Methods

        public void Add(Tb_b_JobStatus tb_b_JobStatus)
		{
			const string spName = "dbo.Pr_tb_b_JobStatus_Insert";

			// This is null on the first call for this procedure and connection string, which
			// causes the array below to be created and cached.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
				
            if (parameterValues == null)
            {

				// Status is sized 2, so a code such as "ABC" would be sent as "AB". StatusDesc is
				// cut at 50 characters.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@Status", SqlDbType.VarChar, 2),
					new SqlParameter("@StatusDesc", SqlDbType.VarChar, 50)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			// Null strings become DBNull so the column is stored as SQL NULL.
			if (tb_b_JobStatus.Status != null)
			{
				parameterValues[0].Value = tb_b_JobStatus.Status;
			}
			else
			{
				parameterValues[0].Value = DBNull.Value;
			}
			
			if (tb_b_JobStatus.StatusDesc != null)
			{
				parameterValues[1].Value = tb_b_JobStatus.StatusDesc;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		public void Remove(string status)
		{
            const string spName = "dbo.Pr_tb_b_JobStatus_Delete";


			// The delete procedure takes only the Status key, which is passed as given.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
						
            if (parameterValues == null)
            {

				parameterValues = new SqlParameter[]{
					new SqlParameter("@Status", SqlDbType.VarChar, 2)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			parameterValues[0].Value = status;
            

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

        
		/// <summary>
		/// This uses the same two parameters and null handling as Add; Status picks the row that
		/// the update procedure changes.
		/// </summary>
		public void Save(Tb_b_JobStatus tb_b_JobStatus)
		{
			const string spName = "dbo.Pr_tb_b_JobStatus_Update";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
						
            if (parameterValues == null)
            {
				parameterValues = new SqlParameter[]{
					new SqlParameter("@Status", SqlDbType.VarChar, 2),
					new SqlParameter("@StatusDesc", SqlDbType.VarChar, 50)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			
			if (tb_b_JobStatus.Status != null)
			{
				parameterValues[0].Value = tb_b_JobStatus.Status;
			}
			else
			{
				parameterValues[0].Value = DBNull.Value;
			}
			
			if (tb_b_JobStatus.StatusDesc != null)
			{
				parameterValues[1].Value = tb_b_JobStatus.StatusDesc;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		public Tb_b_JobStatus GetById(string status)
		{
            Tb_b_JobStatus tb_b_JobStatus = null;

            const string spName = "dbo.Pr_tb_b_JobStatus_GetByPK";

			// The read path keeps a separate cache entry because its key includes LMSRead.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
						
            if (parameterValues == null)
            {
				parameterValues = new SqlParameter[]{
					new SqlParameter("@Status", SqlDbType.VarChar, 2)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}
			
			parameterValues[0].Value = status;
			
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is mapped; with no match the method returns null.
                if (reader.Read())
                {
                    tb_b_JobStatus = PopulateTb_b_JobStatusFromDataReader(reader);
				}
			}
            return tb_b_JobStatus;
		}
        
        

		/// <summary>
		/// No parameters are needed here, so the cache is bypassed. An empty table gives an empty
		/// list rather than null.
		/// </summary>
		public List<Tb_b_JobStatus> GetAll()
		{
			const string spName = "dbo.Pr_tb_b_JobStatus_GetAll";

			List<Tb_b_JobStatus> tb_b_Jobstatuss = new List<Tb_b_JobStatus>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
			{
                while (reader.Read())
				{
                    tb_b_Jobstatuss.Add(PopulateTb_b_JobStatusFromDataReader(reader));
				}
			}

			return tb_b_Jobstatuss;
		}

        /// <example>
        /// <remarks>
        /// 返回结果集，带参数
        /// </remarks>
        /// </example>
		public List<Tb_b_JobStatus> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<Tb_b_JobStatus> tb_b_Jobstatuss = new List<Tb_b_JobStatus>();

            const string spName = "dbo.Pr_tb_b_JobStatus_GetPagedList";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
						
            if (parameterValues == null)
            {
				// The last entry is a ReturnValue parameter that receives the procedure's RETURN
				// result. The four inputs before it are set by index 0 to 3 below.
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

            // The return value becomes readable only once this reader is closed, so totalRecords
            // is taken after the using block ends.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
                while (reader.Read())
				{
                    tb_b_Jobstatuss.Add(PopulateTb_b_JobStatusFromDataReader(reader));
				}
			}

            // The stored procedure is using the 'return' statement to pass back the total number of records, 
            // so override out totalRecords parameter with @ReturnValue
            totalRecords = (int)parameterValues[4].Value;
            
            return tb_b_Jobstatuss;
		}

/// <summary>
/// 生成实体类
/// </summary>

		private Tb_b_JobStatus PopulateTb_b_JobStatusFromDataReader(SqlDataReader reader)
		{
            Tb_b_JobStatus tb_b_JobStatus = new Tb_b_JobStatus();
			
			// GetOrdinal throws if the column is missing from the result set. A NULL column leaves
			// the entity property at its default.
			int statusColumnIndex = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(statusColumnIndex))
            {
                tb_b_JobStatus.Status = reader.GetString(statusColumnIndex);
			}
			int statusDescColumnIndex = reader.GetOrdinal("StatusDesc");
			if (!reader.IsDBNull(statusDescColumnIndex))
                tb_b_JobStatus.StatusDesc = reader.GetString(statusDescColumnIndex);


            return tb_b_JobStatus;
        }
		#endregion Methods
	}          
}
