/*
 * Asks a stored procedure whether a user may study a SCORM item at this moment, and returns its
 * scalar result as an int where 1 means allowed. The parameter set comes from SqlHelper's
 * parameter cache for the read connection and is built only when the cache has no entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Scorm
{
    /// <summary>
    /// SCORM 课件学习项资源数据处理类
    /// </summary>
    public class ItemResourceDataAccess
    {
        /// <summary>
        /// 用户现在能否学习某学习项，1为可以
        /// </summary>
        public int CanStudy(Guid itemID, int userID)
        {
            string spName = "dbo.Pr_Scorm_ItemResource_CanStudy";
            // The cache key is the connection string plus the procedure name. The two parameters
            // must stay in this order because the values below are assigned by index.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                    new SqlParameter("@ItemID", SqlDbType.UniqueIdentifier),
                    new SqlParameter("@UserID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = itemID;
            commandParameters[1].Value = userID;
            // A NULL or missing scalar reads as 0, not allowed.
            object result = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
            return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }
    }
}
