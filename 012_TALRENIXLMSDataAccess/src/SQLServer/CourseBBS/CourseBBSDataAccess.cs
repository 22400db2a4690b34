/*
 * Runs batch operations on course forum posts and replies through stored procedures on the
 * CourseBBSWrite connection. Two methods return the first table of a query procedure, and four run
 * delete procedures that return nothing. Every method takes one string and passes it unchanged as
 * a varchar(max) parameter, so the procedures alone define the format of that key. Each method
 * asks SqlHelperParameterCache for a parameter array, builds a one-element array when none is
 * returned, then sets its value and executes.
 */
using TALRENIX.LMS.DataAccess;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseBBS
{
    public class CourseBBSDataAccess 
    {

        /// <summary>
        /// 根据原课论坛ID数据集的SQL
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDeleteBatchCourseBBSList(string key)
        {

            // ExecuteDataset loads every result set the procedure returns, but only Tables[0] is
            // handed back; if the procedure returns no result set at all, indexing Tables[0]
            // throws.
            string spName = "dbo.Pr_dnt_DeleteBatchCourseBBSList";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.CourseBBSWrite, spName);
            if (sqlParams == null)
            {
                // Size -1 declares @Key as varchar(max), so a long key is sent whole and not cut
                // to a fixed length.
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@Key", SqlDbType.VarChar, -1),
                                                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            sqlParams[0].Value = key;

            return SqlHelper.ExecuteDataset(ConnectionString.CourseBBSWrite, CommandType.StoredProcedure, spName, sqlParams).Tables[0];

        }

        /// <summary>
        /// 根据回复ID数据集的SQL
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDeleteBatchTopicsList(string key)
        {

            // Follows the same steps as GetDeleteBatchCourseBBSList with a different procedure:
            // the key goes in as the varchar(max) @Key, and only the first result table comes
            // back.
            string spName = "dbo.Pr_dnt_DeleteBatchTopicsList";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.CourseBBSWrite, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@Key", SqlDbType.VarChar, -1),
                                                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            sqlParams[0].Value = key;

            return SqlHelper.ExecuteDataset(ConnectionString.CourseBBSWrite, CommandType.StoredProcedure, spName, sqlParams).Tables[0];

        }

        /// <summary>
        /// 批量删除课论坛原帖记录
        /// </summary>
        /// <param name="OptionString">原贴ID</param>
        public void DeleteBatchCourseBBS(string OptionString)
        {
            // Runs the delete with ExecuteNonQuery and discards its result, so the caller learns
            // nothing about how many rows changed, and a failure inside the procedure shows up
            // only as a SqlException.
            string spName = "dbo.Pr_dnt_DeleteBatchCourseBBS";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.CourseBBSWrite, spName);

            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@OptionString", SqlDbType.VarChar,-1)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = OptionString;

            SqlHelper.ExecuteNonQuery(ConnectionString.CourseBBSWrite, CommandType.StoredProcedure, spName, sqlParams); 

        }

        /// <summary>
        /// 批量删除主贴记录
        /// </summary>
        /// <param name="key">主贴ID</param>    
        public void DeleteBatchCourseBBSAll(string key)
        {
            // Takes the same kind of single varchar(max) string as DeleteBatchCourseBBS but binds
            // it to @key instead of @OptionString, so the two procedures are called with
            // differently named parameters even though each receives one string.
            string spName = "dbo.Pr_dnt_DeleteBatchCourseBBSAll";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.CourseBBSWrite, spName);

            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@key", SqlDbType.VarChar,-1)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = key;

            SqlHelper.ExecuteNonQuery(ConnectionString.CourseBBSWrite, CommandType.StoredProcedure, spName, sqlParams); 

        }

        /// <summary>
        /// 批量删除课论坛回复记录
        /// </summary>
        /// <param name="OptionString">原贴ID</param>
        public void DeleteBatchTopics(string OptionString)
        {
            // Matches DeleteBatchCourseBBS for replies: one varchar(max) @OptionString, run with
            // no return value.
            string spName = "dbo.Pr_dnt_DeleteBatchTopics";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.CourseBBSWrite, spName);
            
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@OptionString", SqlDbType.VarChar,-1)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = OptionString;

            SqlHelper.ExecuteNonQuery(ConnectionString.CourseBBSWrite, CommandType.StoredProcedure, spName, sqlParams);

        }

        /// <summary>
        /// 批量删除回复记录
        /// </summary>
        /// <param name="key">原贴ID</param>        
        public void DeleteBatchTopicsAll(string key)
        {
            // Matches DeleteBatchCourseBBSAll for replies, binding the string to @key.
            string spName = "dbo.Pr_dnt_DeleteBatchTopicsAll";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.CourseBBSWrite, spName);

            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@key", SqlDbType.VarChar,-1)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = key;

            SqlHelper.ExecuteNonQuery(ConnectionString.CourseBBSWrite, CommandType.StoredProcedure, spName, sqlParams);

        }
    }
}
