/*
 * Raises or lowers a stored reference count for a control, keyed by a page path, a control path
 * and an environment id, through one stored procedure for each direction. Both methods follow the
 * same steps. They look up the parameter array cached under the connection string and procedure
 * name, build and cache it on the first call, fill it by position, and execute it without reading
 * any result. Only the increase call also passes a creator value.
 */
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;


namespace TALRENIX.LMS.DataAccess.SQLServer.Personalization
{
    public class ControlReferencesDataAccess
    {
        /// <summary>
        /// 控件引用数递增
        /// </summary>
        public void ControlReferencesIncrease(string path, string controlpath, int environmentid,string Creator)
        {
            string procedureName = "dbo.pr_site_config_controlreferences_Increase";
            // The cache key is the connection string plus the procedure name, so each procedure
            // keeps its own array. A null result means nothing has been cached yet for that pair,
            // which happens on the first call.
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);

            if (spParameters == null)
            {
                spParameters = new SqlParameter[] { 
								new SqlParameter("@Path", SqlDbType.VarChar,256),
								new SqlParameter("@ControlPath", SqlDbType.VarChar,200),
                                new SqlParameter("@EnvironmentID", SqlDbType.Int),
                                new SqlParameter("@Creator", SqlDbType.VarChar,50)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, spParameters);
            }



            // Values are set by index, so this order must match the array built above: 0 path, 1
            // control path, 2 environment id, 3 creator.
            spParameters[0].Value = path;
            spParameters[1].Value = controlpath;
            spParameters[2].Value = environmentid;
            spParameters[3].Value = Creator;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, spParameters);
        }

        /// <summary>
        /// 控件引用数递减
        /// </summary>
        public void ControlReferencesReduce(string path, string controlpath, int environmentid)
        {
            // Same flow as the increase method, but with three parameters and no creator. It is
            // cached under its own procedure name.
            string procedureName = "dbo.pr_site_config_controlreferences_Reduce";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);

            if (spParameters == null)
            {
                spParameters = new SqlParameter[] { 
								new SqlParameter("@Path", SqlDbType.VarChar,256),
								new SqlParameter("@ControlPath", SqlDbType.VarChar,200),
                                new SqlParameter("@EnvironmentID", SqlDbType.Int)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, spParameters);
            }

            spParameters[0].Value = path;
            spParameters[1].Value = controlpath;
            spParameters[2].Value = environmentid;

            // No result is read back, so the caller gets no sign of whether any reference row
            // changed.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, spParameters);
        }


    }
}
