/*
 * Provides create, update, delete and lookup operations for control-type records (ID, Name,
 * Description), each through its own stored procedure. Writes go through the write connection and
 * reads through the read connection. Every method that takes parameters first checks a cache keyed
 * by connection string and procedure name, and builds and caches the array only when none is
 * stored. Values are always filled by array position after that check. Every read method turns
 * rows into entities through one shared mapping helper, so the column names it expects must be
 * returned by the get-by-key, get-all and paged procedures alike.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
    /// <summary>
    /// class Site_Config_ControltypeDataAccess。
    /// </summary>
    public class Site_Config_ControltypeDataAccess
    {
        /// <summary>
        /// Inserts a record and writes the database-generated key back into the passed entity, so
        /// after the call the caller's object carries its new ID.
        /// </summary>
        public void Add(Site_Config_Controltype site_Config_Controltype)
        {
            string procedureName = "dbo.Pr_Site_Config_Controltype_Insert";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

            if (spParameters == null)
            {
                // Slot 0 is an output parameter that receives the new ID from the procedure. Slots
                // 1 and 2 carry Name and Description and are sized at 100 and 1000 characters.
                spParameters = new SqlParameter[] { 
                    new SqlParameter("@ID", SqlDbType.Int,4,ParameterDirection.Output,false, 0, 0, string.Empty, DataRowVersion.Default, null),
								new SqlParameter("@Name", SqlDbType.VarChar,100),
								new SqlParameter("@Description", SqlDbType.VarChar,1000)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, spParameters);
            }


            // A null property is sent as DBNull.Value so that the column gets SQL NULL rather than
            // the parameter being treated as missing.
            if (site_Config_Controltype.Name != null)
            {
                spParameters[1].Value = site_Config_Controltype.Name;
            }
            else
            {
                spParameters[1].Value = DBNull.Value;
            }
            if (site_Config_Controltype.Description != null)
            {
                spParameters[2].Value = site_Config_Controltype.Description;
            }
            else
            {
                spParameters[2].Value = DBNull.Value;
            }



            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, spParameters);
            // The output value is read only after execution. The int cast requires the procedure
            // to have set @ID; a DBNull there would make the cast throw.
            site_Config_Controltype.ID = (int)spParameters[0].Value;
        }

        /// <summary>
        /// Deletes by key alone. No row count is returned, so deleting an ID that does not exist
        /// passes without notice.
        /// </summary>
        public void Remove(int iD)
        {
            string procedureName = "dbo.Pr_Site_Config_Controltype_Delete";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

            if (spParameters == null)
            {
                spParameters = new SqlParameter[] { 
						    new SqlParameter("@ID", SqlDbType.Int)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, spParameters);
            }



            spParameters[0].Value = iD;



            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, spParameters);
        }

        public void Save(Site_Config_Controltype site_Config_Controltype)
        {
            string procedureName = "dbo.Pr_Site_Config_Controltype_Update";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

            if (spParameters == null)
            {
                spParameters = new SqlParameter[] { 
						    new SqlParameter("@ID", SqlDbType.Int),
								new SqlParameter("@Name", SqlDbType.VarChar,100),
								new SqlParameter("@Description", SqlDbType.VarChar,1000)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, spParameters);
            }



            spParameters[0].Value = site_Config_Controltype.ID;

            if (site_Config_Controltype.Name != null)
            {
                spParameters[1].Value = site_Config_Controltype.Name;
            }
            else
            {
                spParameters[1].Value = DBNull.Value;
            }
            if (site_Config_Controltype.Description != null)
            {
                spParameters[2].Value = site_Config_Controltype.Description;
            }
            else
            {
                spParameters[2].Value = DBNull.Value;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, spParameters);
        }

        /// <summary>
        /// Returns null when the procedure yields no row. If several rows come back, only the first
        /// is mapped.
        /// </summary>
        public Site_Config_Controltype GetById(int iD)
        {
            Site_Config_Controltype site_Config_Controltype = null;
            string procedureName = "dbo.Pr_Site_Config_Controltype_GetByPK";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);

            if (spParameters == null)
            {
                spParameters = new SqlParameter[] { 
						    new SqlParameter("@ID", SqlDbType.Int)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, spParameters);
            }



            spParameters[0].Value = iD;


            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, spParameters))
            {
                if (dr.Read())
                {
                    site_Config_Controltype = PopulateSite_Config_ControltypeFromDataReader(dr);
                }
            }
            return site_Config_Controltype;
        }

        /// <summary>
        /// Takes no parameters, so no cache lookup is needed. An empty result gives an empty list,
        /// never null.
        /// </summary>
        public List<Site_Config_Controltype> GetAll()
        {
            string procedureName = "dbo.Pr_Site_Config_Controltype_GetAll";
            List<Site_Config_Controltype> site_Config_ControltypeCollection = new List<Site_Config_Controltype>();
            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName))
            {
                while (dr.Read())
                {
                    site_Config_ControltypeCollection.Add(PopulateSite_Config_ControltypeFromDataReader(dr));
                }
            }
            return site_Config_ControltypeCollection;
        }

        /// <summary>
        /// totalRecords comes from the procedure's return value, not from the list length. For
        /// example, a page of 10 rows out of 57 matches returns a list of 10 with totalRecords set
        /// to 57, if the procedure returns the full count.
        /// </summary>
        public List<Site_Config_Controltype> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Site_Config_Controltype> site_Config_ControltypeCollection = new List<Site_Config_Controltype>();
            string procedureName = "dbo.Pr_Site_Config_Controltype_GetPagedList";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);

            if (spParameters == null)
            {
                // Slot 4 is a ReturnValue parameter; it is not sent as input but is filled with
                // the procedure's RETURN value.
                spParameters = new SqlParameter[] { 
						    new SqlParameter("@StartRowIndex", SqlDbType.Int),
						    new SqlParameter("@MaximumRows", SqlDbType.Int),
						    new SqlParameter("@SortExpression", SqlDbType.VarChar),
						    new SqlParameter("@Criteria", SqlDbType.VarChar),
						    new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
					    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, spParameters);
            }



            spParameters[0].Value = startRowIndex;
            spParameters[1].Value = maximumRows;
            spParameters[2].Value = sortExpression;
            // sortExpression and criteria are passed through as given. A null value here is not
            // converted to DBNull, unlike in Add and Save.
            spParameters[3].Value = criteria;

            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, spParameters))
            {
                while (dr.Read())
                {
                    site_Config_ControltypeCollection.Add(PopulateSite_Config_ControltypeFromDataReader(dr));
                }
            }
            // This is read after the using block ends because ADO.NET fills return and output
            // parameters only once the data reader is closed. Reading it inside the loop would
            // give no value.
            totalRecords = (int)spParameters[4].Value;
            return site_Config_ControltypeCollection;
        }

        /// <summary>
        /// Maps the reader's current row to a new entity. It must be called only after Read() has
        /// returned true.
        /// </summary>
        private Site_Config_Controltype PopulateSite_Config_ControltypeFromDataReader(SqlDataReader reader)
        {
            Site_Config_Controltype site_Config_Controltype = new Site_Config_Controltype();

            // GetOrdinal throws if the column is absent, so every procedure that feeds this helper
            // must return ID, Name and Description columns.
            int _indexOfID = reader.GetOrdinal("ID");
            // A NULL column leaves the property at its default, 0 for ID and null for the strings,
            // instead of throwing in GetInt32 or GetString.
            if (!reader.IsDBNull(_indexOfID))
            {
                site_Config_Controltype.ID = reader.GetInt32(_indexOfID);
            }
            int _indexOfName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(_indexOfName))
            {
                site_Config_Controltype.Name = reader.GetString(_indexOfName);
            }
            int _indexOfDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(_indexOfDescription))
            {
                site_Config_Controltype.Description = reader.GetString(_indexOfDescription);
            }
            return site_Config_Controltype;
        }

    }
}
