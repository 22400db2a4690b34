/*
 * Fetches the advertisement data for a courseware terminal by calling one stored procedure on the
 * LMSWrite connection and returning its result as a DataSet. The parameter array is kept in
 * SqlHelperParameterCache under the connection string and procedure name. The first call builds
 * and caches it, and later calls only set its value.
 */
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using Open.Foundation.Utils;
namespace TALRENIX.LMS.DataAccess.SQLServer.Advertisement
{
    public class AdvertisementDataAccess
    {
        /// <summary>
        /// 根据课件终端ID查询广告管理信息
        /// </summary>
        /// <param name="CoursewareTerminalID">课件终端ID</param>
        /// <returns></returns>
        public DataSet GetADbyCoursewareTerminalID(int CoursewareTerminalID)
        {
            const string spName = "dbo.Pr_rs_e_CourseWareGetADbyCoursewareTerminalID";
            var parameterValues = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache
                .GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
				        new SqlParameter("@CoursewareTerminalID",SqlDbType.Int)
				        };
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // Index 0 must stay @CoursewareTerminalID, the only entry in the array built on a
            // cache miss.
            parameterValues[0].Value = CoursewareTerminalID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, spName, parameterValues);
        }
    }
}
