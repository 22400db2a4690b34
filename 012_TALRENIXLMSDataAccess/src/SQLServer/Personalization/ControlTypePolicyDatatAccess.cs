/*
 * Looks up the control-type policy string for a site path with one stored procedure on LMSRead,
 * using the same cached parameter array pattern as the other data-access classes.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;


namespace TALRENIX.LMS.DataAccess.SQLServer.Personalization
{
    public class ControlTypePolicyDatatAccess
    {

        public string GetControlTypePolicyByPath(string path)
        {
            const string spName = "dbo.pr_site_config_controltype_policy_GetByPath";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] {
		     new SqlParameter("@Path", SqlDbType.VarChar,256)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = path;

            // ExecuteScalar gives null when no row comes back, and the cast passes that through; a
            // NULL column value arrives as DBNull, and the cast to string throws on it.
            return (string)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);

        }
    }
}
