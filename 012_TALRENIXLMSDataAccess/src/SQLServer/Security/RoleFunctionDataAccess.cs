/*
 * Maps RoleFunction records, which link a role to a function group and function, to SQL Server
 * through the IDataAccess contract. Writes call stored procedures on ConnectionString.LMSWrite,
 * building each procedure's SqlParameter array once and reusing it from SqlHelperParameterCache
 * after that. Reads run formatted SELECT text on ConnectionString.LMSRead and turn rows into
 * entities through RoleFunction.ConvertDataRowToRoleFunction. Callers pass RoleFunction instances
 * or ids as object, and each method casts them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    public class RoleFunctionDataAccess : IDataAccess
    {
        #region SQL
        /// <summary>
        /// The trailing WHERE 1=1 lets callers append conditions that start with AND without
        /// special-casing the first one.
        /// </summary>
        private static string SelectSql = @"
  SELECT 
       [RoleFunctionID]
      ,[RoleID]
      ,[FunctionGroupID]
      ,[FunctionID]
      ,[Creator]
      ,[CreateTime]
  FROM [Site_RoleFunction] WHERE 1=1 ";
        /// <summary>
        /// Joins Site_Role so that filters may refer to role columns such as RoleCode; shared
        /// column names are prefixed with A to keep them unambiguous.
        /// </summary>
        private static string MapSelectSql = @"
  SELECT 
       [RoleFunctionID]
      ,A.[RoleID]
      ,[FunctionGroupID]
      ,[FunctionID]
      ,A.[Creator]
      ,A.[CreateTime]
  FROM [Site_RoleFunction] A
	inner join dbo.Site_Role B ON A.[RoleID]=B.[RoleID]
  WHERE 1=1 ";
        #endregion

        #region IDataAccess Members

        public void Add(object obj)
        {
            RoleFunction roleFunction = (RoleFunction)obj;
            string sql = "dbo.Pr_Site_RoleFunction_Insert";
            // A cached set is returned for this connection string and procedure name when one
            // exists; otherwise the array is created and cached. Values are assigned by position,
            // so the array order must match the indexes used below.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
            if (parameters == null)
            {
                // @RoleFunctionID is declared as an output so the procedure can return the new
                // key.
                parameters = new SqlParameter[]{
                new SqlParameter("@RoleFunctionID",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
		        new SqlParameter("@RoleID",SqlDbType.Int),
		        new SqlParameter("@FunctionGroupID",SqlDbType.Int),
		        new SqlParameter("@FunctionID",SqlDbType.Int),
		        new SqlParameter("@Creator",SqlDbType.VarChar,50),
		        new SqlParameter("@CreateTime",SqlDbType.DateTime)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameters);
            }

            parameters[1].Value = roleFunction.RoleID;
            parameters[2].Value = roleFunction.FunctionGroupID;
            parameters[3].Value = roleFunction.FunctionID;
            // A null Creator is sent as DBNull.Value so the column is stored as NULL; ADO.NET
            // treats a parameter whose Value is null as not supplied.
            if (roleFunction.Creator != null)
            {
                parameters[4].Value = roleFunction.Creator;
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            parameters[5].Value = roleFunction.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameters);
            // After execution the output parameter holds the generated id, which is written back
            // into the caller's object; the int cast throws if the procedure leaves it NULL.
            roleFunction.RoleFunctionID = (int)parameters[0].Value;
        }

        public void Update(object obj)
        {
            RoleFunction roleFunction = (RoleFunction)obj;
            // Uses the same cached-parameter pattern as Add, except that @RoleFunctionID is an
            // input that selects the row to change.
            string sql = "dbo.Pr_Site_RoleFunction_Update";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
            if (parameters == null)
            {
                parameters = new SqlParameter[]{
                new SqlParameter("@RoleFunctionID",SqlDbType.Int),
		        new SqlParameter("@RoleID",SqlDbType.Int),
		        new SqlParameter("@FunctionGroupID",SqlDbType.Int),
		        new SqlParameter("@FunctionID",SqlDbType.Int),
		        new SqlParameter("@Creator",SqlDbType.VarChar,50),
		        new SqlParameter("@CreateTime",SqlDbType.DateTime)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameters);
            }

            parameters[0].Value = roleFunction.RoleFunctionID;
            parameters[1].Value = roleFunction.RoleID;
            parameters[2].Value = roleFunction.FunctionGroupID;
            parameters[3].Value = roleFunction.FunctionID;
            if (roleFunction.Creator != null)
            {
                parameters[4].Value = roleFunction.Creator;
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            parameters[5].Value = roleFunction.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameters);
        }

        public void Delete(object obj)
        {
            RoleFunction roleFunction = (RoleFunction)obj;
            // Only the key is needed, so the cached set holds a single parameter.
            string sql = "dbo.Pr_Site_RoleFunction_Delete";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
            if (parameters == null)
            {
                parameters = new SqlParameter[]{
                new SqlParameter("@RoleFunctionID",SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameters);
            }

            parameters[0].Value = roleFunction.RoleFunctionID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameters);
        }

        public object Query(object id)
        {
            int roleFunctionID = (int)id;
            // The id, already cast to int, is formatted into the WHERE clause. Only the first
            // returned row is converted, and an empty result gives null.
            string sqlformat = SelectSql + " AND RoleFunctionID={0} order by RoleFunctionID";
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sqlformat, roleFunctionID)).Tables[0];
            if (table.Rows.Count == 0)
                return null;
            return RoleFunction.ConvertDataRowToRoleFunction(table.Rows[0]);
        }

        public object[] Query(string filter)
        {

            // A filter containing RoleCode switches to the joined query and orders by RoleCode
            // descending; any other filter uses the plain table ordered by id. The filter is
            // inserted as-is after WHERE 1=1, so it must begin with AND, as in " AND RoleID=3". An
            // empty filter returns every row.
            string sqlformat = filter.IndexOf("RoleCode") == -1 ? SelectSql + " {0} order by RoleFunctionID " : MapSelectSql + " {0} order by RoleCode DESC ";

            List<RoleFunction> roleFunctions = new List<RoleFunction>();

            foreach (DataRow row in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sqlformat, filter)).Tables[0].Rows)
            {
                roleFunctions.Add(RoleFunction.ConvertDataRowToRoleFunction(row));
            }

            return roleFunctions.ToArray();
        }

        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }
}
