/*
 * Wraps the stored procedures that link jobs to exam batches: adding a link, deleting one by its
 * own ID or by batch and job, listing a job's linked batches, and fetching a batch list string
 * from the database. Every method follows the same pattern. It fetches the parameter array cached
 * under its connection string and procedure name, builds and caches that array on the first call,
 * fills the values by array position, then executes. Writes go through LMSWrite and reads through
 * LMSRead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
	public class Tb_r_JobExamBatchDataAccess
	{
        public Tb_r_JobExamBatchDataAccess()
		{
        }
		public void Add(int ExamBatchID,int JobID, int CreatorId)
		{
			string SqlStored = "[Pr_Tb_r_JobExamBatch_Add]";
			// The cache key is the pair of connection string and procedure name, so later calls
			// reuse the array built here and its layout must stay as declared below.
			SqlParameter[] SqlParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SqlStored);
			if (SqlParameters == null)
			{
				// Values are assigned by index further down, so this order (JobID, ExamBatchID,
				// Status, CreatorID, CreateTime) is what binds them; it differs from the method's
				// own argument order, which puts ExamBatchID first.
				SqlParameters = new SqlParameter[] { new SqlParameter("@JobID",SqlDbType.Int), new SqlParameter("@ExamBatchID",SqlDbType.Int), new SqlParameter("@Status",SqlDbType.Int),new SqlParameter("@CreatorID",SqlDbType.Int), new SqlParameter("@CreateTime",SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SqlStored, SqlParameters);
			}

			SqlParameters[0].Value = JobID;
			SqlParameters[1].Value = ExamBatchID;
			// Status is not taken from the caller, so every new link is stored with 1.
			SqlParameters[2].Value = 1;
			SqlParameters[3].Value = CreatorId;
			// CreateTime comes from the local clock of the calling machine, not the database
			// server's.
			SqlParameters[4].Value = DateTime.Now;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SqlStored, SqlParameters);
		}

		public void Remove(int offlineJobExamBatchID)
		{
			string SqlStored = "dbo.Pr_Tb_r_JobExamBatch_Delete";
			SqlParameter[] SqlParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SqlStored);
			if (SqlParameters == null)
			{
				SqlParameters = new SqlParameter[] { new SqlParameter("@OfflineJobExamBatchID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SqlStored, SqlParameters);
			}

			SqlParameters[0].Value = offlineJobExamBatchID;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SqlStored, SqlParameters);
		}

		public void DeleteByBatchAndJob(int batchID, int jobID)
		{
			string SqlStored = "dbo.[Pr_Tb_r_JobExamBatch_DeleteByJobAndBatch]";
			SqlParameter[] SqlParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SqlStored);
			if (SqlParameters == null)
			{
				// BatchID at index 0 and JobID at index 1 must match the assignments below.
				SqlParameters = new SqlParameter[] { new SqlParameter("@BatchID", SqlDbType.Int), new SqlParameter("@JobID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SqlStored, SqlParameters);
			}

			SqlParameters[0].Value = batchID;
			SqlParameters[1].Value = jobID;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SqlStored, SqlParameters);
		}

        public DataTable GetExamBatchChoosedList(int JobID)
        {
            string SqlStored = "[dbo].[Pr_Tb_r_JobExamBatch_GetByJobID]";
            SqlParameter[] SqlParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SqlStored);
            if (SqlParameters == null)
            {
                SqlParameters = new SqlParameter[] { new SqlParameter("@JobID", SqlDbType.Int) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SqlStored, SqlParameters);
            }
            SqlParameters[0].Value = JobID;
            // Only the first result set is returned; any further tables from the procedure are
            // dropped.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, SqlStored, SqlParameters).Tables[0];
        }

        public string IsValidExamBatch(int JobID)
        {
            string SqlStored = "dbo.PR_tb_r_JobExamBatch_IsValidBatch";
            SqlParameter[] SqlParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SqlStored);
            if (SqlParameters == null)
            {
                // @BatchList is an output parameter of up to 8000 characters that the procedure
                // fills; the ExecuteNonQuery below runs on the read connection, and its result
                // lies only in this parameter.
                SqlParameters = new SqlParameter[] { new SqlParameter("@JobID", SqlDbType.Int, 4), new SqlParameter("@BatchList", SqlDbType.VarChar, 8000, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SqlStored, SqlParameters);
            }
            SqlParameters[0].Value = JobID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, SqlStored, SqlParameters);

            // Reads the output only after execution; if the procedure leaves it NULL,
            // DBNull.ToString yields an empty string rather than null.
            return SqlParameters[1].Value.ToString();
        }

	}
}
