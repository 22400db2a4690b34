/*
 * Reads recruit batches through a read-through cache: GetById checks RecruitBatchCache, falls back
 * to the data access layer and stores what it finds. The code and name lookups go through GetById,
 * while listing by university is not cached.
 */
using TALRENIX.LMS.BusinessLogic.Caching;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching.Caching;
using TALRENIX.LMS.BusinessLogic.Teaching.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Teaching;

namespace TALRENIX.LMS.BusinessLogic.Teaching
{
    public class RecruitBatchLogic
    {
        static readonly RecruitBatchDataAccess recruitBatchDal = new RecruitBatchDataAccess();

        public RecruitBatch GetById(int recruitBatchID)
        {
            RecruitBatch recruitBatch = RecruitBatchCache.GetRecruitBatch(recruitBatchID);
            if (recruitBatch == null)
            {
                recruitBatch = recruitBatchDal.GetById(recruitBatchID);
                if (recruitBatch == null)
                {
                    // A missing batch throws instead of returning null, and nothing is cached for
                    // it, so each later call queries again.
                    throw new RecruitBatchNotFoundException(recruitBatchID);
                }
                RecruitBatchCache.AddRecruitBatch(recruitBatchID, recruitBatch);
            }
            
            return recruitBatch;
        }

        public string GetCodeById(int recruitBatchID)
        {
            // Throws RecruitBatchNotFoundException for an unknown ID.
            RecruitBatch recruitBatch = this.GetById(recruitBatchID);

            return recruitBatch.BatchCode;
        }

        public List<RecruitBatch> GetByUniversity(string universityCode)
        {
            return recruitBatchDal.GetByUniversity(universityCode);
        }

        public string GetNameById(int recruitBatchID)
        {
            RecruitBatch recruitBatch = this.GetById(recruitBatchID);

            return recruitBatch.BatchName;
        }
    }
}
