/*
 * Maps RoleEnvironment entities to the Site_Role_Environment table. Add, Update and Delete call
 * stored procedures on the write connection, while the Query overloads build SQL text on the read
 * connection and turn each row into an entity through
 * RoleEnvironment.ConvertDataRowToRoleEnvironment. Each procedure's parameter array is looked up
 * in SqlHelperParameterCache, and it is built and cached only when missing; values are then set by
 * position. The string Query appends its filter after WHERE 1=1, so a filter must begin with AND
 * or be empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Security;
using System.Collections.Generic;


namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    public class RoleEnvironmentDataAccess : IDataAccess
    {
        #region SQL 文本

        /// <summary>
        /// The join sits inside a derived table named result so filters and ordering can use the
        /// computed RoleCode, SiteID and TypeID aliases; the inner joins drop rows whose
        /// environment or environment type is absent.
        /// </summary>
        private static string SelectSql = @"
  SELECT * FROM
(
  SELECT 
       [RoleEnvironmentID]
      ,[RoleID]
      ,[EnvironmentID]
      ,[Creator]
      ,[CreateTime]
      ,(select RoleCode from dbo.Site_Role where Site_Role.[RoleID]=A.[RoleID]) AS RoleCode
	  ,B.ID AS SiteID
	  ,C.ID AS TypeID
  FROM dbo.[Site_Role_Environment] A 
    inner join dbo.Site_Environment B ON A.EnvironmentID=ID
	inner join dbo.Site_EnvironmentType C ON B.Type=C.TypeCode
) result WHERE 1=1 ";


/// <summary>
/// Chosen when the filter mentions Type; it has no derived table, so filters must refer to the
/// aliases A and B directly.
/// </summary>
private static string MapSelectSql = @"
  SELECT 
       [RoleEnvironmentID]
      ,A.[RoleID]
      ,[EnvironmentID]
      ,A.[Creator]
      ,A.[CreateTime]
  FROM [Site_Role_Environment] A	
    inner join dbo.Site_Environment B ON A.EnvironmentID=ID
  WHERE 1=1 ";

        #endregion

        public void Add(object obj)
        {
            RoleEnvironment info = (RoleEnvironment)obj;
            const string spName = "dbo.Pr_Site_Role_Environment_Insert";

            // The indexes set below are positional and must match the order in which this array
            // was built and cached.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
					new SqlParameter("@RoleEnvironmentID", SqlDbType.Int,4, ParameterDirection.Output,false, 0, 0, String.Empty, DataRowVersion.Default, null),
					new SqlParameter("@RoleID", SqlDbType.Int),
					new SqlParameter("@EnvironmentID", SqlDbType.Int),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
            }

            parms[1].Value = info.RoleID;
            parms[2].Value = info.EnvironmentID;
            // A null Creator is sent as DBNull.Value so the procedure receives SQL NULL.
            if (info.Creator != null)
                parms[3].Value = info.Creator;
            else
                parms[3].Value = DBNull.Value;
            parms[4].Value = info.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
            // Slot 0 is an output parameter, so after the call it holds the key the procedure
            // produced, which is copied back onto the entity.
            info.RoleEnvironmentID = (int)parms[0].Value;
        }

        public void Update(object obj)
        {
            RoleEnvironment info = (RoleEnvironment)obj;
            const string spName = "dbo.Pr_Site_Role_Environment_Update";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
					new SqlParameter("@RoleEnvironmentID", SqlDbType.Int),
					new SqlParameter("@RoleID", SqlDbType.Int),
					new SqlParameter("@EnvironmentID", SqlDbType.Int),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
            }

            // Unlike in Add, slot 0 is an input here and tells the procedure which row to change.
            parms[0].Value = info.RoleEnvironmentID;
            parms[1].Value = info.RoleID;
            parms[2].Value = info.EnvironmentID;
            if (info.Creator != null)
                parms[3].Value = info.Creator;
            else
                parms[3].Value = DBNull.Value;
            parms[4].Value = info.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
        }

        public void Delete(object obj)
        {
            RoleEnvironment info = (RoleEnvironment)obj;
            const string spName = "dbo.Pr_Site_Role_Environment_Delete";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@RoleEnvironmentID", SqlDbType.Int);
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
            }

            parms[0].Value = info.RoleEnvironmentID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
        }

        public object Query(object id)
        {
            int info_id = (int)id;
            // The id must be a boxed int or the cast throws; its value is written straight into
            // the text, so id 7 adds AND RoleEnvironmentID=7.
            string sql = SelectSql + " AND RoleEnvironmentID={0}";

            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sql, info_id)).Tables[0];
            // No match gives null rather than an exception.
            if (table.Rows.Count == 0) return null;
            return RoleEnvironment.ConvertDataRowToRoleEnvironment(table.Rows[0]);

        }

        public object[] Query(string filter)
        {
            // The check ignores case and looks anywhere in the filter, so AND B.Type='x' picks
            // MapSelectSql ordered by B.ID, while any other filter uses SelectSql ordered by
            // TypeID then SiteID.
            string sql = filter.IndexOf("Type", StringComparison.InvariantCultureIgnoreCase) == -1 ? SelectSql + " {0} order by TypeID,SiteID " : MapSelectSql + " {0} order by B.ID ";

            List<RoleEnvironment> arrayList = new List<RoleEnvironment>();
            foreach (DataRow dr in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sql, filter)).Tables[0].Rows)
            {
                arrayList.Add(RoleEnvironment.ConvertDataRowToRoleEnvironment(dr));
            }
            return arrayList.ToArray();
        }
        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
