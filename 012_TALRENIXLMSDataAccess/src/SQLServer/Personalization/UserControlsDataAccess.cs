/*
 * Loads user control records by type from the read database through two GetUserControlsByTypeID
 * overloads. They differ only in taking one int type ID or a string of type IDs, and in the stored
 * procedure they call. Both fetch their parameter array from SqlHelperParameterCache, building and
 * caching it on first use. Both then set the type and status filter by position and pass every
 * reader row through PopulateUserControlFromDataReader into a list, so an empty result gives an
 * empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Personalization;

namespace TALRENIX.LMS.DataAccess.SQLServer.Personalization
{
    /// <summary>
    /// 用户控件DataAccess
    /// </summary>
	public class UserControlsDataAccess
    {

        /// <summary>
        /// 根据控件类型取控件列表
        /// </summary>
        public List<UserControlInfo> GetUserControlsByTypeID(int typeid, int statusfilter)
        {
            // The list is created up front so a query with no rows returns it empty.
            List<UserControlInfo> returnObject = new List<UserControlInfo>();
            string spName = "dbo.pr_site_config_usercontrols_GetByTypeID";

            // The cache is keyed by connection string and procedure name, so this overload and the
            // string overload keep separate arrays.
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                parameterArray = new SqlParameter[]
               {     
                        new SqlParameter("@TypeID", SqlDbType.Int),
                        new SqlParameter("@StatusFilter", SqlDbType.Int)
	            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }

            parameterArray[0].Value = typeid;
            parameterArray[1].Value = statusfilter;

            // Every row is mapped in the order the procedure returns them, and the using block
            // disposes the reader even if mapping throws.
            using (SqlDataReader dataReader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
            {
                while (dataReader.Read())
                {
                    returnObject.Add(PopulateUserControlFromDataReader(dataReader));
                }
            }
            return returnObject;
        }


        public List<UserControlInfo> GetUserControlsByTypeID(string typeids, int statusfilter)
        {
            List<UserControlInfo> returnObject = new List<UserControlInfo>();
            string spName = "dbo.pr_site_config_usercontrols_GetByTypeIDs";

            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                // @TypeIDs is declared with a size of 256, which bounds how much of the typeids
                // string is sent. The string is passed unchanged, with no parsing here.
                parameterArray = new SqlParameter[]
               {     
                        new SqlParameter("@TypeIDs", SqlDbType.VarChar,256),
                        new SqlParameter("@StatusFilter", SqlDbType.Int)
	            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }

            parameterArray[0].Value = typeids;
            parameterArray[1].Value = statusfilter;

            using (SqlDataReader dataReader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
            {
                while (dataReader.Read())
                {
                    returnObject.Add(PopulateUserControlFromDataReader(dataReader));
                }
            }
            return returnObject;
        }
       

        private UserControlInfo PopulateUserControlFromDataReader(SqlDataReader reader)
        {
            // Six columns are read by name. GetOrdinal throws when a column is missing, and NULL
            // columns are skipped so the property keeps the value a new UserControlInfo has.
            UserControlInfo entity = new UserControlInfo();
            // The -1 start is overwritten straight away by the first GetOrdinal call.
            int ordinalValue = -1;
            ordinalValue = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.ID = (System.Int32)reader.GetInt32(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.Name = (System.String)reader.GetString(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("Path");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.Path = (System.String)reader.GetString(ordinalValue);
            }
            // Status is read with GetInt32 here, so the column must be an int, unlike the string
            // Status of course records.
            ordinalValue = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.Status = (System.Int32)reader.GetInt32(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.Description = (System.String)reader.GetString(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("TypeID");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.TypeID = (System.Int32)reader.GetInt32(ordinalValue);
            }
            return entity;
        }
        
    }      
}
