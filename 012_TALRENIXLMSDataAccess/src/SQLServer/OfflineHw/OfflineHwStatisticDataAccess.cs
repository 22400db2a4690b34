/*
 * Loads the score ranking for one homework into a typed DsHwScoreRank dataset by calling a stored
 * procedure with the homework id as @JobID. The first result set fills the dataset's HwScoreRank
 * table, and the dataset is returned.
 */
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
    public class OfflineHwStatisticDataAccess
    {
        public DsHwScoreRank GetHomeworkScoreRank(int homeworkId)
        {
            string procName = "dbo.Pr_OfflineHwStatistic_HwScoreRank";
            SqlParameter[] commandParameters;

                // The parameter array is built anew on every call rather than taken from a
                // parameter cache.
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@JobID", SqlDbType.Int)
};
                commandParameters = parms;
            

            commandParameters[0].Value = homeworkId;

            DsHwScoreRank entity = new DsHwScoreRank();
            SqlHelper.FillDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, entity, new string[] { "HwScoreRank" }, commandParameters);

            return entity;
        }
    }
}
