/*
 * Maps Site_FunctionType entities to and from SQL Server stored procedures. Insert, update and
 * delete use the LMSWrite connection, and lookups and paging use LMSRead. Every method except
 * GetAll asks SqlHelperParameterCache for a parameter array keyed by connection string and
 * procedure name, builds and caches one on first use, fills values by array position and runs the
 * procedure through SqlHelper. The read methods turn rows into entities through one shared mapper
 * that copies only non-null columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
    public class Site_FunctionTypeDataAccess
    {
        public void Add(Site_FunctionType site_FunctionType)
        {
            const string spName = "dbo.Pr_Site_FunctionType_Insert";

            // When the cache returns null the array is built and stored here. Later calls get this
            // same layout back, so the index numbers used below depend on the order of these
            // entries.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                // @TypeID is declared as an output parameter, so no input value is set for it; the
                // procedure is expected to fill it with the new row's key.
                commandParameters = new[] {
					 new SqlParameter("@TypeID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					 new SqlParameter("@TypeName", SqlDbType.VarChar, 50),
					 new SqlParameter("@OrderNO", SqlDbType.Int),
					 new SqlParameter("@Status", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            // A null name is sent as DBNull.Value because ADO.NET treats a parameter whose Value
            // is null as not supplied rather than as SQL NULL.
            if (site_FunctionType.TypeName != null)
            {
                commandParameters[1].Value = site_FunctionType.TypeName;
            }
            else
            {
                commandParameters[1].Value = DBNull.Value;
            }
            commandParameters[2].Value = site_FunctionType.OrderNO;
            commandParameters[3].Value = site_FunctionType.Status;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
            // The new key is copied back onto the entity after the call. The cast throws if the
            // procedure leaves the output NULL.
            site_FunctionType.TypeID = (int)commandParameters[0].Value;
        }

        /// <summary>
        /// Deletes by key over the write connection. Nothing is returned, so a key that matches no
        /// row is not reported to the caller.
        /// </summary>
        public void Remove(int typeID)
        {
            const string spName = "dbo.Pr_Site_FunctionType_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new[] {
					 new SqlParameter("@TypeID", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[0].Value = typeID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// Sends all four fields, including TypeID, so the entity must already hold a stored key,
        /// for example one assigned by Add.
        /// </summary>
        public void Save(Site_FunctionType site_FunctionType)
        {
            const string spName = "dbo.Pr_Site_FunctionType_Update";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new[] {
					 new SqlParameter("@TypeID", SqlDbType.Int),
					 new SqlParameter("@TypeName", SqlDbType.VarChar, 50),
					 new SqlParameter("@OrderNO", SqlDbType.Int),
					 new SqlParameter("@Status", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            // Unlike Add, TypeID is an input here and selects the row to overwrite.
            commandParameters[0].Value = site_FunctionType.TypeID;
            if (site_FunctionType.TypeName != null)
            {
                commandParameters[1].Value = site_FunctionType.TypeName;
            }
            else
            {
                commandParameters[1].Value = DBNull.Value;
            }
            commandParameters[2].Value = site_FunctionType.OrderNO;
            commandParameters[3].Value = site_FunctionType.Status;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

        }

        /// <summary>
        /// Returns null when the procedure yields no row. If it yields several rows, only the first
        /// one is mapped.
        /// </summary>
        public Site_FunctionType GetById(int typeID)
        {
            Site_FunctionType site_FunctionType = null;
            const string spName = "dbo.Pr_Site_FunctionType_GetByPK";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new[] {
					 new SqlParameter("@TypeID", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = typeID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                if (reader.Read())
                {
                    site_FunctionType = PopulateSite_FunctionTypeFromDataReader(reader);
                }
            }

            return site_FunctionType;
        }

        /// <summary>
        /// Calls the procedure with no parameters and returns an empty list, never null, when there
        /// are no rows.
        /// </summary>
        public System.Collections.Generic.List<Site_FunctionType> GetAll()
        {
            const string spName = "dbo.Pr_Site_FunctionType_GetAll";

            var site_FunctionTypeList = new System.Collections.Generic.List<Site_FunctionType>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, (SqlParameter[])null))
            {
                while (reader.Read())
                {
                    site_FunctionTypeList.Add(PopulateSite_FunctionTypeFromDataReader(reader));
                }
            }

            return site_FunctionTypeList;
        }

        /// <summary>
        /// Passes sortExpression and criteria through to the procedure unchanged. totalRecords
        /// comes from the procedure's return value, not from the number of rows in the returned
        /// list.
        /// </summary>
        public System.Collections.Generic.List<Site_FunctionType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            var site_FunctionTypeList = new System.Collections.Generic.List<Site_FunctionType>();
            const string spName = "dbo.Pr_Site_FunctionType_GetPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // The return-value parameter must stay last, because it is read back as index 4.
                commandParameters = new[] {
					 new SqlParameter("@StartRowIndex", SqlDbType.Int),
					 new SqlParameter("@MaximumRows", SqlDbType.Int),
					 new SqlParameter("@SortExpression", SqlDbType.VarChar),
					 new SqlParameter("@Criteria", SqlDbType.VarChar),
					 new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    site_FunctionTypeList.Add(PopulateSite_FunctionTypeFromDataReader(reader));
                }
            }
            // SqlClient fills return and output parameters only once the reader is closed, so this
            // read must stay after the using block. Moving it inside would give an unset value.
            totalRecords = (int)commandParameters[4].Value;

            return site_FunctionTypeList;
        }

        /// <summary>
        /// Finds each column by name, so the column order in the result set does not matter. A
        /// missing column name makes GetOrdinal throw. A NULL column leaves that property at the
        /// value a new Site_FunctionType starts with.
        /// </summary>
        private Site_FunctionType PopulateSite_FunctionTypeFromDataReader(SqlDataReader reader)
        {
            var site_FunctionType = new Site_FunctionType();

            int orTypeID = reader.GetOrdinal("TypeID");
            if (!reader.IsDBNull(orTypeID))
            {
                site_FunctionType.TypeID = reader.GetInt32(orTypeID);
            }

            int orTypeName = reader.GetOrdinal("TypeName");
            if (!reader.IsDBNull(orTypeName))
            {
                site_FunctionType.TypeName = reader.GetString(orTypeName);
            }

            int orOrderNO = reader.GetOrdinal("OrderNO");
            if (!reader.IsDBNull(orOrderNO))
            {
                site_FunctionType.OrderNO = reader.GetInt32(orOrderNO);
            }

            int orStatus = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(orStatus))
            {
                site_FunctionType.Status = reader.GetInt32(orStatus);
            }

            return site_FunctionType;
        }
    }
}
