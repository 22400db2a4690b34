/*
 * Reads and writes report root list rows through SQL Server stored procedures. Inserts, updates
 * and deletes use the LMS write connection, and every lookup uses the LMS read connection. Each
 * parameterized call fetches a parameter array cached per connection string and procedure name,
 * builds and caches it on the first call, then assigns values by position before executing.
 * Lookups by key, by order ID and by role code with state, plus the full and paged lists, all pass
 * rows through one private mapper that expects RootID, RootName, OrderId and State columns. No
 * instance state is kept, so the cache is the only thing calls share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.LMSReports;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.LMSReports
{
    /// <summary>
    /// TReportRootList data access class definition
    /// </summary>
    public class ReportRootListDataAccess
    {
        #region Public Methods
        /// <summary>
        /// Adds the specified TReportRootList.
        /// </summary>
        /// <param name="reportRootList">The TReportRootList.</param>
        public void Add(ReportRootList reportRootList)
        {
            const string spName = "dbo.Pr_ReportRootList_Insert";

            // Positions matter: values below are assigned as 0 = RootID, 1 = RootName, 2 =
            // OrderId, 3 = State, the same order the array is built in.
            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@RootID", SqlDbType.UniqueIdentifier),
								      new SqlParameter("@RootName", SqlDbType.NVarChar, 100),
                                      new SqlParameter("@OrderId", SqlDbType.Int),
                                      new SqlParameter("@State", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterCache);
            }

            // Unlike the privacy type insert, there is no output parameter here. The caller must
            // supply the RootID, and this call does not change the entity.
            parameterCache[0].Value = reportRootList.RootID;
            // A null name is sent as DBNull, giving SQL NULL; a SqlParameter whose Value is null
            // would count as not supplied.
            if (reportRootList.RootName != null)
                parameterCache[1].Value = reportRootList.RootName;
            else
                parameterCache[1].Value = DBNull.Value;
            parameterCache[2].Value = reportRootList.OrderId;
            parameterCache[3].Value = reportRootList.State;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterCache);
        }

        /// <summary>
        /// Removes the specified TReportRootList.
        /// </summary>
        /// <param name="rootID">The root ID.</param>
        public void Remove(Guid rootID)
        {
            const string spName = "dbo.Pr_ReportRootList_Delete";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterCache == null)
            {
                // The parameter is created from the value, so its type is inferred from the Guid
                // rather than declared. The value is still assigned on the next line, because
                // later calls reuse a set built during an earlier call.
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@RootID", rootID)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterCache);
            }
            parameterCache[0].Value = rootID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterCache);
        }

        /// <summary>
        /// Saves the specified TReportRootList.
        /// </summary>
        /// <param name="reportRootList">The TReportRootList.</param>
        public void Save(ReportRootList reportRootList)
        {
            const string spName = "dbo.Pr_ReportRootList_Update";

            // Save caches its own set under the update procedure's name, separate from Add's, even
            // though the layout is the same.
            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
                                      new SqlParameter("@RootID", SqlDbType.UniqueIdentifier),
								      new SqlParameter("@RootName", SqlDbType.NVarChar, 100),
								      new SqlParameter("@OrderId", SqlDbType.Int),
                                      new SqlParameter("@State", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterCache);
            }

            // RootID picks the row to update; the other three are passed as the new values, and a
            // null name is sent as DBNull as in Add.
            parameterCache[0].Value = reportRootList.RootID;
            if (reportRootList.RootName != null)
                parameterCache[1].Value = reportRootList.RootName;
            else
                parameterCache[1].Value = DBNull.Value;
            parameterCache[2].Value = reportRootList.OrderId;
            parameterCache[3].Value = reportRootList.State;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterCache);
        }

        /// <summary>
        /// Gets the TReportRootList by id.
        /// </summary>
        /// <param name="rootID">The root id.</param>
        /// <returns>TReportRootList Model</returns>
        public ReportRootList GetById(Guid rootID)
        {
            // This remains null if no row matches, which is how callers learn the key was not
            // found.
            ReportRootList reportRootList = null;

            const string spName = "dbo.Pr_ReportRootList_GetByPK";

            // Reads use the read connection string, so their cached sets are keyed apart from the
            // write ones even for the same procedure name.
            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@RootID", SqlDbType.UniqueIdentifier)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterCache);
            }

            parameterCache[0].Value = rootID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterCache))
            {
                // Only the first row is mapped; any additional rows are ignored.
                if (reader.Read())
                {
                    reportRootList = PopulateReportRootListFromDataReader(reader);
                }
            }

            return reportRootList;
        }

        /// <summary>
        /// Gets the TReportRootList by orderid.
        /// </summary>
        /// <param name="OrderId">The TReportRootList orderid.</param>
        /// <returns>TReportRootList Model</returns>
        public ReportRootList GetByOrderId(int OrderId)
        {
            ReportRootList reportRootList = null;

            // The name has no schema prefix, so SQL Server resolves it through its usual name
            // lookup for the connecting user. The cache key is this exact string.
            const string spName = "Pr_ReportRootGetByOrderID";
            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
                                      new SqlParameter("@OrderID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterCache);
            }
            parameterCache[0].Value = OrderId;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterCache))
            {
                // If several rows come back for the order ID, the first one returned wins; no row
                // gives null.
                if (reader.Read())
                {
                    reportRootList = PopulateReportRootListFromDataReader(reader);
                }
            }

            return reportRootList;
        }
        /// <summary>
        /// Gets all TReportRootList.
        /// </summary>
        /// <returns>ReportRootList List</returns>
        public List<ReportRootList> GetAll()
        {
            const string spName = "dbo.Pr_ReportRootList_GetAll";

            List<ReportRootList> reportRootListList = new List<ReportRootList>();
            // No parameters are needed, so nothing is cached and null is passed; an empty result
            // gives an empty list.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
            {
                while (reader.Read())
                {
                    reportRootListList.Add(PopulateReportRootListFromDataReader(reader));
                }
            }

            return reportRootListList;
        }

        /// <summary>
        /// Gets the paged list.
        /// </summary>
        /// <param name="startRowIndex">Start index of the row.</param>
        /// <param name="maximumRows">The maximum rows.</param>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="criteria">The criteria.</param>
        /// <param name="totalRecords">The total records.</param>
        /// <returns>ReportRootList List</returns>
        public List<ReportRootList> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<ReportRootList> reportRootListList = new List<ReportRootList>();

            const string spName = "dbo.Pr_ReportRootList_GetPagedList";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterCache == null)
            {
                // The fifth parameter receives the procedure's RETURN value, which is handed back
                // to the caller as totalRecords.
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@StartRowIndex", SqlDbType.Int),
								      new SqlParameter("@MaximumRows", SqlDbType.Int),
								      new SqlParameter("@SortExpression", SqlDbType.VarChar),
								      new SqlParameter("@Criteria", SqlDbType.VarChar),
								      new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterCache);
            }

            // The four inputs are written on every call. The sort expression and criteria are sent
            // as given, and the procedure interprets them.
            parameterCache[0].Value = startRowIndex;
            parameterCache[1].Value = maximumRows;
            parameterCache[2].Value = sortExpression;
            parameterCache[3].Value = criteria;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterCache))
            {
                while (reader.Read())
                {
                    reportRootListList.Add(PopulateReportRootListFromDataReader(reader));
                }
            }
            // The RETURN value becomes available only after the reader has been closed, so this
            // must come after the using block.
            totalRecords = (int)parameterCache[4].Value;
            return reportRootListList;
        }

        /// <summary>
        /// Gets the TReportRootList by ucode.
        /// </summary>
        /// <param name="RoleCode">The user role code.</param>
        /// <param name="state">The state.</param>
        /// <returns>ReportRootList List</returns>
        public List<ReportRootList> GetRootListByUcode(string RoleCode, int state)
        {
            // The list is returned empty, not null, when no rows come back.
            List<ReportRootList> reportRootListList = new List<ReportRootList>();

            const string spName = "dbo.Pr_ReportRootList_GetByRoleCode";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterCache == null)
            {
                // The role code is declared with size 4, so a longer string is cut to its first
                // four characters when sent; for example, "ABCDE" arrives as "ABCD".
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@UserRoleCode", SqlDbType.VarChar,4),
                                      new SqlParameter("@State",SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterCache);
            }

            parameterCache[0].Value = RoleCode;
            parameterCache[1].Value = state;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterCache))
            {
                while (reader.Read())
                {
                    reportRootListList.Add(PopulateReportRootListFromDataReader(reader));
                }
            }

            return reportRootListList;
        }
        #endregion

        #region private Utility Methods

        /// <summary>
        /// Populates a ReportRootList from a SqlDataReader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>ReportRootList Model</returns>
        private ReportRootList PopulateReportRootListFromDataReader(SqlDataReader reader)
        {
            ReportRootList reportRootList = new ReportRootList();

            // Columns are found by name through GetOrdinal, which throws IndexOutOfRangeException
            // when a column is missing. Every procedure read here must therefore return all four
            // columns.
            int rootIDIndex = reader.GetOrdinal("RootID");
            // NULL columns are skipped, so the matching property keeps the value a new
            // ReportRootList starts with.
            if (!reader.IsDBNull(rootIDIndex))
                reportRootList.RootID = reader.GetGuid(rootIDIndex);

            int rootNameIndex = reader.GetOrdinal("RootName");
            if (!reader.IsDBNull(rootNameIndex))
                reportRootList.RootName = reader.GetString(rootNameIndex);

            int orderIdIndex = reader.GetOrdinal("OrderId");
            if (!reader.IsDBNull(orderIdIndex))
                reportRootList.OrderId = reader.GetInt32(orderIdIndex);

            // State is read as a 32-bit integer, matching the Int type that the insert and update
            // send.
            int stateIndex = reader.GetOrdinal("State");
            if (!reader.IsDBNull(stateIndex))
                reportRootList.State = reader.GetInt32(stateIndex);

            return reportRootList;
        }


        #endregion
    }
}
