/*
 * Stores and retrieves environment-type records, each with an ID, a type code and a type name,
 * through stored procedures named after the operation. Add, Remove and Save use the write
 * connection; GetById, GetAll and GetPagedList use the read connection. Where a procedure takes
 * parameters, the array is fetched from a cache keyed by connection string and procedure name and
 * is created and cached only when that lookup returns null. After that, values are assigned by
 * position. All reads map rows to entities through a single private helper that looks up columns
 * by name.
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
    /// class Site_EnvironmentTypeDataAccess。
    /// </summary>
    public class Site_EnvironmentTypeDataAccess
    {
        /// <summary>
        /// Inserts a record and writes the key created by the database back into the entity's ID
        /// property.
        /// </summary>
        public void Add(Site_EnvironmentType site_EnvironmentType)
        {
            string procedureName = "dbo.Pr_Site_EnvironmentType_Insert";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

            if (spParameters == null)
            {
                // @ID is declared as an output parameter so that the procedure can hand back the
                // new key. TypeCode and TypeName are each limited to 50 characters.
                spParameters = new SqlParameter[] { 
                    new SqlParameter("@ID", SqlDbType.Int,4,ParameterDirection.Output,false, 0, 0, string.Empty, DataRowVersion.Default, null),
								new SqlParameter("@TypeCode", SqlDbType.VarChar,50),
								new SqlParameter("@TypeName", SqlDbType.VarChar,50)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, spParameters);
            }


            // Null strings become DBNull.Value, which stores SQL NULL in the new row.
            if (site_EnvironmentType.TypeCode != null)
            {
                spParameters[1].Value = site_EnvironmentType.TypeCode;
            }
            else
            {
                spParameters[1].Value = DBNull.Value;
            }
            if (site_EnvironmentType.TypeName != null)
            {
                spParameters[2].Value = site_EnvironmentType.TypeName;
            }
            else
            {
                spParameters[2].Value = DBNull.Value;
            }



            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, spParameters);
            // The cast to int assumes the procedure assigned @ID. If it remains DBNull, this line
            // throws after the row may already have been inserted.
            site_EnvironmentType.ID = (int)spParameters[0].Value;
        }

        /// <summary>
        /// Deletes by key through the write connection. Nothing is returned, so a missing ID is not
        /// reported.
        /// </summary>
        public void Remove(int iD)
        {
            string procedureName = "dbo.Pr_Site_EnvironmentType_Delete";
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

        /// <summary>
        /// ID is an input that selects the row, and both text fields are replaced. A null in either
        /// becomes SQL NULL, so the stored value is cleared rather than left unchanged.
        /// </summary>
        public void Save(Site_EnvironmentType site_EnvironmentType)
        {
            string procedureName = "dbo.Pr_Site_EnvironmentType_Update";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

            if (spParameters == null)
            {
                spParameters = new SqlParameter[] { 
						    new SqlParameter("@ID", SqlDbType.Int),
								new SqlParameter("@TypeCode", SqlDbType.VarChar,50),
								new SqlParameter("@TypeName", SqlDbType.VarChar,50)
						    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, spParameters);
            }



            // Slot order is ID, TypeCode, TypeName and must match the parameter order declared
            // above.
            spParameters[0].Value = site_EnvironmentType.ID;

            if (site_EnvironmentType.TypeCode != null)
            {
                spParameters[1].Value = site_EnvironmentType.TypeCode;
            }
            else
            {
                spParameters[1].Value = DBNull.Value;
            }
            if (site_EnvironmentType.TypeName != null)
            {
                spParameters[2].Value = site_EnvironmentType.TypeName;
            }
            else
            {
                spParameters[2].Value = DBNull.Value;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, spParameters);
        }

        /// <summary>
        /// Yields null when no row matches. Only the first row is read even if more are returned.
        /// </summary>
        public Site_EnvironmentType GetById(int iD)
        {
            Site_EnvironmentType site_EnvironmentType = null;
            string procedureName = "dbo.Pr_Site_EnvironmentType_GetByPK";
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
                // if is used rather than while because one entity is expected per key.
                if (dr.Read())
                {
                    site_EnvironmentType = PopulateSite_EnvironmentTypeFromDataReader(dr);
                }
            }
            return site_EnvironmentType;
        }

        /// <summary>
        /// The procedure has no parameters, so the cache is skipped. When no rows exist, the list
        /// comes back empty.
        /// </summary>
        public List<Site_EnvironmentType> GetAll()
        {
            string procedureName = "dbo.Pr_Site_EnvironmentType_GetAll";
            List<Site_EnvironmentType> site_EnvironmentTypeCollection = new List<Site_EnvironmentType>();
            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName))
            {
                while (dr.Read())
                {
                    site_EnvironmentTypeCollection.Add(PopulateSite_EnvironmentTypeFromDataReader(dr));
                }
            }
            return site_EnvironmentTypeCollection;
        }

        /// <summary>
        /// Returns one page of entities and reports the overall match count through totalRecords.
        /// </summary>
        public List<Site_EnvironmentType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Site_EnvironmentType> site_EnvironmentTypeCollection = new List<Site_EnvironmentType>();
            string procedureName = "dbo.Pr_Site_EnvironmentType_GetPagedList";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);

            if (spParameters == null)
            {
                // The fifth slot has direction ReturnValue and is where the procedure's RETURN
                // result lands. The four inputs before it are set by index below.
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
            spParameters[3].Value = criteria;

            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, spParameters))
            {
                while (dr.Read())
                {
                    site_EnvironmentTypeCollection.Add(PopulateSite_EnvironmentTypeFromDataReader(dr));
                }
            }
            // The return value becomes available only after the reader has been disposed at the
            // end of the using block, which is why it is read here and not inside the loop.
            totalRecords = (int)spParameters[4].Value;
            return site_EnvironmentTypeCollection;
        }

        /// <summary>
        /// Must be called with the reader already positioned on a row by a successful Read().
        /// </summary>
        private Site_EnvironmentType PopulateSite_EnvironmentTypeFromDataReader(SqlDataReader reader)
        {
            Site_EnvironmentType site_EnvironmentType = new Site_EnvironmentType();

            // Each column is found by name, so a result set lacking ID, TypeCode or TypeName makes
            // GetOrdinal throw.
            int _indexOfID = reader.GetOrdinal("ID");
            // NULL columns are skipped, leaving the property's default value in place.
            if (!reader.IsDBNull(_indexOfID))
            {
                site_EnvironmentType.ID = reader.GetInt32(_indexOfID);
            }
            int _indexOfTypeCode = reader.GetOrdinal("TypeCode");
            if (!reader.IsDBNull(_indexOfTypeCode))
            {
                site_EnvironmentType.TypeCode = reader.GetString(_indexOfTypeCode);
            }
            int _indexOfTypeName = reader.GetOrdinal("TypeName");
            if (!reader.IsDBNull(_indexOfTypeName))
            {
                site_EnvironmentType.TypeName = reader.GetString(_indexOfTypeName);
            }
            return site_EnvironmentType;
        }

    }
}
