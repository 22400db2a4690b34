/*
 * Loads configured site paths from SQL Server as PathInfo objects. GetPathList runs a stored
 * procedure filtered by a status value, with its single parameter cached per connection string and
 * procedure name. It passes each row to PopulatePathInfoFromDataReader, which copies named columns
 * into a new PathInfo.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Personalization;
namespace TALRENIX.LMS.DataAccess.SQLServer.Personalization
{
    public class PathDataAccess
    {
        public List<PathInfo> GetPathList(int statusfilter)
        {
            List<PathInfo> pinfolist = new List<PathInfo>();
            string sp = "dbo.pr_site_config_paths_GetList";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@StatusFilter", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sp, paramList);
            }
            paramList[0].Value = statusfilter;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sp, paramList))
            {
                while (reader.Read())
                {
                    pinfolist.Add(PopulatePathInfoFromDataReader(reader));
                }
            }
            return pinfolist;
        }

        /// <summary>
        /// Looks up each column by name, so column order in the result does not matter, but a
        /// missing column makes GetOrdinal throw IndexOutOfRangeException. NULL columns are
        /// skipped, leaving the PathInfo's defaults in place.
        /// </summary>
        private PathInfo PopulatePathInfoFromDataReader(SqlDataReader reader)
        {
            PathInfo pinfo = new PathInfo();
            int index = -1;
            index = reader.GetOrdinal("PathId");
            if (!reader.IsDBNull(index))
            {
                // GetInt32 requires the column to be a SQL int. A bigint or varchar column throws
                // InvalidCastException.
                pinfo.PathID = reader.GetInt32(index);
            }

            index = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(index))
            {
                pinfo.Name = reader.GetString(index);
            }

            index = reader.GetOrdinal("Path");
            if (!reader.IsDBNull(index))
            {
                pinfo.Path = reader.GetString(index);
            }

            index = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(index))
            {
                pinfo.Status = reader.GetInt32(index);
            }

            index = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(index))
            {
                pinfo.Description = reader.GetString(index);
            }
            return pinfo;
        }
    }
}
