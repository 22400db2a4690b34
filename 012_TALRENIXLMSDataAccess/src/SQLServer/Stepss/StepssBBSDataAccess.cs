/*
 * Returns the first result table of a stored procedure that takes a user name, run over the
 * LoggingWrite connection.
 */
using System.Data;
using System.Data.SqlClient;
using BusinessEntity = TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities;
using SqlHelper = Microsoft.ApplicationBlocks.Data.SqlHelper;
using SqlHelperParameterCache = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache;
namespace TALRENIX.LMS.DataAccess.SQLServer.Stepss
{
    public class StepssBBSDataAccess
    {
        public DataTable GetCourseBBSInfo(string username)
        {
            const string spName = "[dbo].[stepss_bbs_topcis]";
            // The parameter array is built on every call and not cached. A name longer than 20
            // characters is truncated to the declared VarChar size when sent.
            SqlParameter[] cp = new SqlParameter[]{
                                        new SqlParameter("@UserName",SqlDbType.VarChar,20)
                                    };
            cp[0].Value = username;
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, cp).Tables[0];
        }
    }
}
