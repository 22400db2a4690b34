/*
 * Loads ControlType records (ID, name, description) from SQL Server on the read connection. It
 * fetches either one record by ID or several by a list of IDs sent as one string. Both public
 * methods cache their parameter arrays per procedure and map every returned row through the shared
 * populate method.
 */
using System.Collections.Generic;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Personalization;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using log4net;

namespace TALRENIX.LMS.DataAccess.SQLServer.Personalization
{
    public class ControlTypeDataAccess
    {
        /// <summary>
        /// 按ID获取ControlType
        /// </summary>
        /// <param name="typeid">类型ID</param>
        /// <returns>ControlType</returns>
        public ControlType GetControlTypeByID(int typeid)
        {
            // Stays null when the procedure returns no row, so callers must handle a null result.
            ControlType entity = null;

            string storedProcName = "dbo.pr_site_config_controltype_GetByID";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@TypeID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }

            parms[0].Value = typeid;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms))
            {
                // Each row overwrites entity, so if the procedure returns several rows, the last
                // one is what the method returns.
                while (reader.Read())
                {
                    entity = PopulateControlTypeFromDataReader(reader);
                }
            }

            return entity;
        }
        /// <summary>
        /// 从数据阅读器中得到实例
        /// </summary>
        /// <param name="reader">数据阅读器</param>
        /// <returns>实例</returns>
        private ControlType PopulateControlTypeFromDataReader(SqlDataReader reader)
        {
            // Columns are read by name, and a NULL column leaves its property at the default: 0
            // for ID, null for the strings. GetOrdinal throws when a column is missing, so both
            // procedures must return ID, Name and Description.
            ControlType entity = new ControlType();
            int ordinal = -1;
            ordinal = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.ID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Name = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Description = reader.GetString(ordinal);
            }
            return entity;
        }
        /// <summary>
        /// 按多个ID获取ControlType
        /// </summary>
        /// <param name="typeids">类型ID列表</param>
        /// <returns>ControlType集合</returns>
        public List<ControlType> GetControlTypeByIDs(string typeids)
        {
            // Returned empty when no row matches.
            List<ControlType> list = new List<ControlType>();
            string storedProcName = "dbo.pr_site_config_controltype_GetByIDs";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                // All IDs travel in one VarChar(100) parameter, and the procedure decides how to
                // split the string. The whole list has to fit within that declared size.
                parms = new SqlParameter[] {
						new SqlParameter("@TypeIDs", SqlDbType.VarChar,100)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }
            parms[0].Value = typeids;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms))
            {
                while(reader.Read())
                {
                    list.Add(PopulateControlTypeFromDataReader(reader));
                }
            }
            return list;
        }
    }
}
