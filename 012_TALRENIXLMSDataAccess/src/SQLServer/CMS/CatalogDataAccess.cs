/*
 * Stores and loads catalog entries in a SQL Server table: writes go through stored procedures on
 * the write connection, and reads run text SQL on the read connection. Add, Update and Delete each
 * cast the incoming object to Catalog and copy its properties onto a fixed parameter array by
 * index; Add then copies the generated id back into the entity. Both reads start from the shared
 * SelectSql prefix, and each returned row is turned into an entity by
 * Catalog.ConvertDataRowToCatalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.DataAccess.SQLServer.Security;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.DataAccess.SQLServer.CMS
{
    public class CatalogDataAccess : IDataAccess
    {
        /// <summary>
        /// The CASE keeps the stored name only when ParentID is greater than zero; for zero,
        /// negative or NULL it shows 'Root(' plus the matching Site_Role name plus ')', so a role
        /// named X yields Root(X), and a missing role yields NULL. WHERE 1=1 lets callers append
        /// conditions that begin with AND.
        /// </summary>
        private static string SelectSql = @"
SELECT [CatalogID]
      ,CASE WHEN ParentID>0 THEN [CatalogName] ELSE (SELECT 'Root('+RoleName+')' FROM Site_Role WHERE RoleID=CMS_Catalog.RoleID) END AS CatalogName
      ,[ParentID]
      ,[CatalogCode]
      ,[State]
      ,[Description]
      ,[Creator]
      ,[CreateTime]
      ,[Modifier]
      ,[ModifyTime]
      ,[OrderNO]
      ,[RoleID]
      ,[RoleCode]
  FROM [dbo].[CMS_Catalog] WHERE 1=1 ";
        #region IDataAccess Members

        /// <summary>
        /// Throws InvalidCastException when obj is not a Catalog.
        /// </summary>
        public void Add(object obj)
        {
            Catalog entity = (Catalog)obj;

            string storedProcedure = "Pr_CMS_Catalog_Add";
            SqlParameter[] parameters ={
                                          new SqlParameter("@CatalogID", SqlDbType.Int),
                                          new SqlParameter("@CatalogName", SqlDbType.VarChar,50),
                                          new SqlParameter("@ParentID", SqlDbType.Int),
                                          new SqlParameter("@CatalogCode", SqlDbType.VarChar,50),
                                          new SqlParameter("@State", SqlDbType.SmallInt),
                                          new SqlParameter("@Description", SqlDbType.VarChar,100),
                                          new SqlParameter("@Creator", SqlDbType.VarChar,50),
                                          new SqlParameter("@CreateTime", SqlDbType.DateTime),
                                          new SqlParameter("@Modifier", SqlDbType.VarChar,50),
                                          new SqlParameter("@ModifyTime", SqlDbType.DateTime),
                                          new SqlParameter("@OrderNo", SqlDbType.Int),
                                          new SqlParameter("@RoleID", SqlDbType.Int),
                                          new SqlParameter("@RoleCode", SqlDbType.VarChar,50)
                                      };
            // CatalogID is filled by the procedure and read back after execution.
            parameters[0].Direction = ParameterDirection.Output;
            // Values are assigned by position, so these indexes must follow the array order above;
            // inserting a parameter shifts every later index.
            parameters[1].Value = entity.CatalogName;
            parameters[2].Value = entity.ParentNodeID;
            parameters[3].Value = entity.CatalogCode;
            parameters[4].Value = entity.State;
            parameters[5].Value = entity.Description;
            parameters[6].Value = entity.Creator;
            parameters[7].Value = entity.CreateTime;
            parameters[8].Value = entity.Modifier;
            parameters[9].Value = entity.ModifyTime;
            parameters[10].Value = entity.OrderNo;
            parameters[11].Value = entity.RoleID;
            parameters[12].Value = entity.RoleCode;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcedure, parameters);
            // The unboxing cast throws if the procedure leaves the output as DBNull.
            entity.CatalogID = (int)parameters[0].Value;
        }

        public void Update(object obj)
        {
            Catalog entity = (Catalog)obj;

            string storedProcedure = "Pr_CMS_Catalog_Update";
            // CatalogID sits at index 9 here rather than first as in Add; only the index
            // assignments below depend on this order.
            SqlParameter[] parameters = {
                                          new SqlParameter("@CatalogName", SqlDbType.VarChar,50),
                                          new SqlParameter("@ParentID", SqlDbType.Int),
                                          new SqlParameter("@CatalogCode", SqlDbType.VarChar,50),
                                          new SqlParameter("@State", SqlDbType.SmallInt),
                                          new SqlParameter("@Description", SqlDbType.VarChar,100),
                                          new SqlParameter("@Creator", SqlDbType.VarChar,50),
                                          new SqlParameter("@CreateTime", SqlDbType.DateTime),
                                          new SqlParameter("@Modifier", SqlDbType.VarChar,50),
                                          new SqlParameter("@ModifyTime", SqlDbType.DateTime),
                                          new SqlParameter("@CatalogID", SqlDbType.Int),
                                          new SqlParameter("@OrderNo", SqlDbType.Int),
                                          new SqlParameter("@RoleID", SqlDbType.Int),
                                          new SqlParameter("@RoleCode", SqlDbType.VarChar,50)
                                      };
            parameters[0].Value = entity.CatalogName;
            parameters[1].Value = entity.ParentNodeID;
            parameters[2].Value = entity.CatalogCode;
            parameters[3].Value = entity.State;
            parameters[4].Value = entity.Description;
            parameters[5].Value = entity.Creator;
            parameters[6].Value = entity.CreateTime;
            parameters[7].Value = entity.Modifier;
            parameters[8].Value = entity.ModifyTime;
            parameters[9].Value = entity.CatalogID;
            parameters[10].Value = entity.OrderNo;
            parameters[11].Value = entity.RoleID;
            parameters[12].Value = entity.RoleCode;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcedure, parameters);
        }

        public void Delete(object obj)
        {
            Catalog entity = (Catalog)obj;

            // Only the id is sent; every other property of the entity is ignored.
            string storedProcedure = "dbo.Pr_CMS_Catalog_Delete";
            SqlParameter[] parameters ={
                                          new SqlParameter("@CatalogID", SqlDbType.Int)
                                      };
            parameters[0].Value = entity.CatalogID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcedure, parameters);
        }

        public object Query(object id)
        {
            // Accepts only a boxed int; a long or a numeric string fails the cast.
            int catalogID = (int)id;
            // The id is an int, so only its digits are formatted into the SQL text.
            string format = SelectSql + " AND CatalogID={0}";
            DataSet dataSet = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text,
                string.Format(format, catalogID));
            DataTable dataTable = dataSet.Tables[0];
            // No row gives null; if several rows match, only the first is converted.
            if (dataTable.Rows.Count == 0)
            {
                return null;
            }
            else
                return Catalog.ConvertDataRowToCatalog(dataTable.Rows[0]);
        }

        public object[] Query(string filter)
        {
            // The filter is placed verbatim between WHERE 1=1 and ORDER BY, so it must be empty
            // (all rows) or begin with AND, such as " AND ParentID=3". Rows with shorter
            // CatalogCode come first; for codes 01, 03 and 0102, both two-character codes precede
            // 0102, ordered between themselves by OrderNO and then CatalogID.
            string format = SelectSql + " {0} order by len(CatalogCode) asc,OrderNO asc,CatalogID asc";
            List<Catalog> catalogList = new List<Catalog>();
            foreach (DataRow dataRow in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text,
                string.Format(format, filter)).Tables[0].Rows)
            {
                catalogList.Add(Catalog.ConvertDataRowToCatalog(dataRow));
            }
            // With no matching rows this returns an empty array, not null as the single-id Query
            // does.
            return catalogList.ToArray();
        }

        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
