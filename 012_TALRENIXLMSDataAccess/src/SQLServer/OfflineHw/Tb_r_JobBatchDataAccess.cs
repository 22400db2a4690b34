/*
 * Wraps stored procedures that link jobs to recruit batches. It can add a link with status 1 and
 * the current time, remove a link by its own id, and read either the batches still open for a job
 * or the ones already chosen for it. Each method looks up a parameter array in
 * SqlHelperParameterCache by connection string and procedure name. On first use it builds and
 * stores that array, then fills values by position and runs the procedure. Writes go to LMSWrite
 * and reads to LMSRead.
 */
using System;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
    public class Tb_r_JobBatchDataAccess
    {
        public void Add(int RecruitBatchID, int JobID, int CreatorId)
        {
             string spName = "[Pr_Tb_r_JobBatch_Add]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                // Values below are set by index, so this order is the contract: index 0 is @JobID
                // even though the method takes RecruitBatchID first, and reordering either side
                // swaps the ids.
                SqlParameter[] parameterArrary = new SqlParameter[5];

                parameterArrary[0] = new SqlParameter("@JobID",SqlDbType.Int);
                parameterArrary[1] = new SqlParameter("@RecruitBatchID", SqlDbType.Int);
                parameterArrary[2] = new SqlParameter("@Status", SqlDbType.Int);
                parameterArrary[3] = new SqlParameter("@CreatorID", SqlDbType.Int);
                parameterArrary[4] = new SqlParameter("@CreateTime", SqlDbType.DateTime);

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = JobID;
            parameterValues[1].Value = RecruitBatchID;
            // Every new link gets Status 1. CreateTime comes from DateTime.Now on the machine
            // running this code, not from the database clock.
            parameterValues[2].Value = 1;
            parameterValues[3].Value = CreatorId;
            parameterValues[4].Value = DateTime.Now;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        public void Remove(int offlineJobBatchID)
        {
            // The cache key is this exact string, so this procedure name is cached apart from any
            // differently written form of the same name.
            string spName = "dbo.Pr_Tb_r_JobBatch_Delete";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[1];

                parameterArrary[0] = new SqlParameter("@OfflineJobBatchID", SqlDbType.Int);

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // Only the single link row id is passed; the procedure receives nothing about the job
            // or the batch.
            parameterValues[0].Value = offlineJobBatchID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// 获得所有的未选取学习批次列表
        /// </summary>
        /// <param name="JobID"></param>
        /// <returns></returns>
        public DataTable GetRecruitBatchByListAll(string UniversityCode,string BatchCode, int JobID)
        {
            string spName = "[dbo].[Pr_Tb_r_JobBatch_GetBatchListAll]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[3];
                parameterArrary[0] = new SqlParameter("@UniversityCode", SqlDbType.VarChar, 200);
                parameterArrary[1] = new SqlParameter("@BatchCode", SqlDbType.VarChar, 200);
                parameterArrary[2] = new SqlParameter("@JobID", SqlDbType.Int);
                parameterValues = parameterArrary;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            // Null strings are not mapped to DBNull.Value here, so a null UniversityCode or
            // BatchCode leaves the parameter Value null.
            parameterValues[0].Value = UniversityCode;
            parameterValues[1].Value = BatchCode;
            parameterValues[2].Value = JobID;
            // Only the first result set is returned; if the procedure returned no result set,
            // Tables[0] would throw.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
        }

        /// <summary>
        /// 已经绑定学习批次列表
        /// </summary>
        /// <param name="JobID"></param>
        /// <returns></returns>
        public DataTable GetRecruitBatchChoosedList(int JobID)
        {
            string spName = "[dbo].[Pr_Tb_r_JobBatch_GetChoosedListByJobID]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[1];
                parameterArrary[0] = new SqlParameter("@JobID", SqlDbType.Int);
                parameterValues = parameterArrary;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = JobID;
            // Returns the first table of the result, one row per batch already bound to JobID as
            // the procedure defines it.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
        }

    }
}
