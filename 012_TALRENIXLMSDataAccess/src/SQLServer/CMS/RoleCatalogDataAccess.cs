/*
 * Stores links between roles and CMS catalogs through stored procedures on the write connection,
 * and reads them back with ad hoc SQL on the read connection. The three write methods share one
 * pattern: get the procedure's cached parameter array, build and cache it on first use, fill
 * values by position, then execute. Reads append a caller-supplied clause to one of two fixed
 * query templates and map each row with RoleCatalog.ConvertDataRowToRoleCatalog. The list query
 * picks its template from the filter text, so filters can return rows of two different shapes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.DataAccess.SQLServer.Security;
namespace TALRENIX.LMS.DataAccess.SQLServer.CMS
{
    /// <summary>
    /// Implements IDataAccess, so every entry point takes or returns object and casts it; passing
    /// anything other than a RoleCatalog (or an int id to Query) raises InvalidCastException before
    /// any database call.
    /// </summary>
    public class RoleCatalogDataAccess : IDataAccess
    {
        #region Private
        /// <summary>
        /// Base query for link rows. The derived table lets callers filter on RoleCode, which a
        /// correlated subquery looks up for each row and which comes back NULL when no Site_Role
        /// row matches. Because of "WHERE 1=1", any appended filter must start with AND.
        /// </summary>
        private static string SelectSql = @"
  SELECT * FROM
(
 SELECT 
       [RoleCatalogID]
      ,[RoleID]
      ,[CatalogID]
      ,[CatalogCode]
      ,[Creator]
      ,[CreateTime]
      ,(select RoleCode from dbo.Site_Role where Site_Role.[RoleID]=A.[RoleID]) AS RoleCode
  FROM  [dbo].[CMS_Role_Catalog] A 
) result WHERE 1=1 ";
        /// <summary>
        /// Catalog-level query used when the filter mentions RoleCode. Role-specific columns are
        /// replaced by constants (0, '' and 1900-01-01), so DISTINCT collapses rows that differ
        /// only by role into one row per catalog. OrderNO and CatalogRoleCode stay in the select
        /// list because SQL Server requires ORDER BY columns to appear there under SELECT DISTINCT.
        /// The inner joins drop links whose catalog or role row is missing.
        /// </summary>
        private static string MapSelectSql = @"
 SELECT distinct
	 0 as [RoleCatalogID]
	,0 as RoleID
	,[CatalogID]
	,[CatalogCode]
	,'' as Creator
	,convert(datetime,'1900-1-1',120) as CreateTime
	,'' as RoleCode
	, orderNO
	,CatalogRoleCode
FROM
(
 SELECT [RoleCatalogID]
      ,A.[RoleID]
      ,A.[CatalogID]
      ,A.[CatalogCode]
      ,A.[Creator]
      ,A.[CreateTime]
      ,C.RoleCode
      ,B.OrderNO
	  ,B.RoleCode as CatalogRoleCode
  FROM [CMS_Role_Catalog] A	
    inner join dbo.CMS_Catalog B ON A.CatalogID=B.CatalogID	
    inner join dbo.Site_Role C ON C.RoleID=A.RoleID
) result WHERE 1=1     ";
        #endregion

        #region IDataAccess 成员

        public void Add(object obj)
        {
            RoleCatalog entity = (RoleCatalog)obj;
            string spName = "dbo.Pr_CMS_Role_Catalog_Insert";
            // The parameter array is cached per connection string and procedure name and is built
            // here on first use. Values below are set by index, so the array order must match
            // those index assignments.
            SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParms == null)
            {
                // The first entry is an output parameter; the procedure fills it with the new key,
                // which is read back after execution.
                spParms = new SqlParameter[] { 
					new SqlParameter("@RoleCatalogID", SqlDbType.Int,4,ParameterDirection.Output,false, 0, 0,
						 string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@RoleID", SqlDbType.Int),
					new SqlParameter("@CatalogID", SqlDbType.Int),
					new SqlParameter("@CatalogCode", SqlDbType.VarChar, 50),
					new SqlParameter("@Creator", SqlDbType.VarChar, 50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParms);
            }


            spParms[1].Value = entity.RoleID;

            spParms[2].Value = entity.CatalogID;

            spParms[3].Value = entity.CatalogCode;

            // A null Creator is sent as DBNull so the column is stored as NULL.
            if (entity.Creator != null)
            {
                spParms[4].Value = entity.Creator;
            }
            else
            {
                spParms[4].Value = DBNull.Value;
            }

            spParms[5].Value = entity.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParms);

            // Copies the generated key onto the entity so the caller can use it right after Add;
            // the cast assumes the procedure assigned an int.
            entity.RoleCatalogID = (int)spParms[0].Value;
        }

        public void Update(object obj)
        {
            RoleCatalog entity = (RoleCatalog)obj;
            string spName = "dbo.Pr_CMS_Role_Catalog_Update";
            SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParms == null)
            {
                spParms = new SqlParameter[] {
					new SqlParameter("@RoleCatalogID", SqlDbType.Int),
					new SqlParameter("@RoleID", SqlDbType.Int),
					new SqlParameter("@CatalogID", SqlDbType.Int),
					new SqlParameter("@CatalogCode", SqlDbType.VarChar, 50),
					new SqlParameter("@Creator", SqlDbType.VarChar, 50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParms);
            }


            // All six columns are sent, so the stored row is overwritten entirely from the entity,
            // keyed by RoleCatalogID.
            spParms[0].Value = entity.RoleCatalogID;

            spParms[1].Value = entity.RoleID;

            spParms[2].Value = entity.CatalogID;

            spParms[3].Value = entity.CatalogCode;

            if (entity.Creator != null)
            {
                spParms[4].Value = entity.Creator;
            }
            else
            {
                spParms[4].Value = DBNull.Value;
            }

            spParms[5].Value = entity.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParms);
        }

        public void Delete(object obj)
        {
            RoleCatalog entity = (RoleCatalog)obj;
            string spName = "dbo.Pr_CMS_Role_Catalog_Delete";
            SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParms == null)
            {
                spParms = new SqlParameter[] {
					new SqlParameter("@RoleCatalogID", SqlDbType.Int),
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParms);
            }


            // Only the key is used; the entity's other fields are ignored.
            spParms[0].Value = entity.RoleCatalogID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParms);

        }


        public object Query(object id)
        {
              int roleCatalogID = (int)id;
            // The id is an int, so formatting it into the text yields only digits.
            string sql = SelectSql + " AND RoleCatalogID={0}";
              DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sql, roleCatalogID)).Tables[0];
              // Returns null when no row has the id; otherwise only the first row is mapped.
              if (dt.Rows.Count == 0) return null;
              return RoleCatalog.ConvertDataRowToRoleCatalog(dt.Rows[0]);
        }

        public object[] Query(string filter)
        {
            // A case-insensitive search for "RoleCode" chooses the template. For example, " AND
            // CatalogID=3" runs SelectSql ordered by RoleCatalogID. " AND RoleCode='admin'", or
            // any filter containing CatalogRoleCode, runs MapSelectSql instead, returning one row
            // per catalog with RoleCatalogID and RoleID set to 0, ordered by CatalogRoleCode then
            // orderNo. An empty filter takes the first branch and returns every link. The filter
            // text goes into the SQL verbatim.
            string sql = (filter.IndexOf("RoleCode",StringComparison.InvariantCultureIgnoreCase)==-1) ? SelectSql + " {0} order by RoleCatalogID " :MapSelectSql + " {0} order by CatalogRoleCode asc,orderNo asc ";
            
             DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sql, filter)).Tables[0];
             // An empty result yields an empty array, not null.
             List<RoleCatalog> lists = new List<RoleCatalog>();
             foreach (DataRow row in dt.Rows)
             {
                 lists.Add(RoleCatalog.ConvertDataRowToRoleCatalog(row));
             }
             return lists.ToArray();
        }

         public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
         {
             throw new Exception("The method or operation is not implemented.");
         }

        #endregion
    }
}
