/*
 * Maps UserFunction entities, which carry user, function group and function IDs, to the
 * Site_UserFunction table. Writes go through insert, update and delete stored procedures on the
 * write connection. Each of these takes its parameter array from SqlHelperParameterCache, or
 * builds and caches it on first use, and then fills it by position. Reads build SQL text from
 * SelectSql on the read connection and convert rows through
 * UserFunction.ConvertDataRowToUserFunction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Security;
using System.Collections.Generic;

namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    public class UserFunctionDataAccess : IDataAccess
    {
        #region SQL 文本

        /// <summary>
        /// Ends in WHERE 1=1 so the Query methods can append conditions that start with AND without
        /// checking whether a condition already exists.
        /// </summary>
        private static string SelectSql = @"
  SELECT 
       [UserFunctionID]
      ,[UserID]
      ,[FunctionGroupID]
      ,[FunctionID]
      ,[Creator]
      ,[CreateTime]
  FROM [Site_UserFunction] WHERE 1=1 ";
        #endregion

        public void Add(object obj)
        {
            UserFunction info = (UserFunction)obj;
            const string spName = "dbo.Pr_Site_UserFunction_Insert";

            // The assignments below rely on positions in this array: slot 0 is the output key, and
            // slots 1 to 5 are the inputs in declared order.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
					new SqlParameter("@UserFunctionID", SqlDbType.Int,4, ParameterDirection.Output,false, 0, 0, String.Empty, DataRowVersion.Default, null),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@FunctionGroupID", SqlDbType.Int),
					new SqlParameter("@FunctionID", SqlDbType.Int),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
            }

            parms[1].Value = info.UserID;
            parms[2].Value = info.FunctionGroupID;
            parms[3].Value = info.FunctionID;
            // A null Creator becomes DBNull.Value so the procedure stores SQL NULL.
            if (info.Creator != null)
                parms[4].Value = info.Creator;
            else
                parms[4].Value = DBNull.Value;
            parms[5].Value = info.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
            // After the call the output parameter holds the new key, which is copied onto the
            // entity so the caller can use it at once.
            info.UserFunctionID = (int)parms[0].Value;
        }

        public void Update(object obj)
        {
            UserFunction info = (UserFunction)obj;
            const string spName = "dbo.Pr_Site_UserFunction_Update";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
					new SqlParameter("@UserFunctionID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@FunctionGroupID", SqlDbType.Int),
					new SqlParameter("@FunctionID", SqlDbType.Int),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
            }

            // Slot 0 is an input here and selects the row to update; every slot is reassigned, so
            // no value from a previous call is reused.
            parms[0].Value = info.UserFunctionID;
            parms[1].Value = info.UserID;
            parms[2].Value = info.FunctionGroupID;
            parms[3].Value = info.FunctionID;
            if (info.Creator != null)
                parms[4].Value = info.Creator;
            else
                parms[4].Value = DBNull.Value;
            parms[5].Value = info.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
        }

        public void Delete(object obj)
        {
            UserFunction info = (UserFunction)obj;
            const string spName = "dbo.Pr_Site_UserFunction_Delete";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@UserFunctionID", SqlDbType.Int);
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
            }

            // Only the key is needed to delete the row.
            parms[0].Value = info.UserFunctionID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
        }

        public object Query(object id)
        {
            int info_id = (int)id;
            // The unboxed id is formatted into the text, so only a boxed int works; id 12 adds AND
            // UserFunctionID=12, and no matching row returns null.
            string sql = SelectSql + " AND UserFunctionID={0} ";

            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sql, info_id)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return UserFunction.ConvertDataRowToUserFunction(table.Rows[0]);

        }

        public object[] Query(string filter)
        {
            // The filter is placed between WHERE 1=1 and the ordering, so it must start with AND
            // or be empty; results come back ordered by UserFunctionID.
            string sql = SelectSql + " {0} order by UserFunctionID ";

            List<UserFunction> arrayList = new List<UserFunction>();
            // Only the first table is read, and a result with no rows gives an empty array.
            foreach (DataRow dr in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, string.Format(sql, filter)).Tables[0].Rows)
            {
                arrayList.Add(UserFunction.ConvertDataRowToUserFunction(dr));
            }
            return arrayList.ToArray();
        }


        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
