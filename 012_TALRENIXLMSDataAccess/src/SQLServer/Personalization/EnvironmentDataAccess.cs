/*
 * Runs the environment GetAll stored procedure with no parameters on the read connection and
 * returns only the first table of the resulting dataset.
 */
using System.Data;
using Microsoft.ApplicationBlocks.Data;

using System.Data.SqlClient;

namespace TALRENIX.LMS.DataAccess.SQLServer.Personalization
{
    public class EnvironmentDataAccess
    {
        public DataTable GetAll()
        {
            string spName = "dbo.pr_site_environment_GetAll";
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null);

            return ds.Tables[0];
        }
    }
}
