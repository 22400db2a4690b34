/*
 * Stores and reads ReportForUserRoles rows through stored procedures, each row keyed by the pair
 * SourceID and UserRoleCode. Insert, delete and update go to ConnectionString.LMSWrite, while
 * single-row, full-list and paged reads go to ConnectionString.LMSRead. Every method that takes
 * parameters first asks SqlHelperParameterCache for an array stored under (connection string,
 * procedure name). It builds and caches the array only when none is found, then overwrites the
 * values by index before executing. All reads pass each row through
 * PopulateReportForUserRolesFromDataReader, which looks columns up by name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.LMSReports;

namespace TALRENIX.LMS.DataAccess.SQLServer.LMSReports
{
    public class ReportForUserRolesDataAccess
    {
        public void Add(ReportForUserRoles reportForUserRoles)
        {
            string spName = "dbo.Pr_ReportForUserRoles_Insert";

            // Later Add calls receive the array cached here, so its element order is the contract
            // for the index assignments below. Reordering it without updating them would send
            // values to the wrong parameters.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] { 
					new SqlParameter("@SourceID", System.Data.SqlDbType.UniqueIdentifier), 	
					new SqlParameter("@UserRoleCode", System.Data.SqlDbType.NVarChar, 8)					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[0].Value = reportForUserRoles.SourceID;
            // A null UserRoleCode is converted to DBNull.Value so that it is sent as SQL NULL;
            // left as plain null, the parameter would be treated as unset.
            if (null != reportForUserRoles.UserRoleCode)
                commandParameters[1].Value = reportForUserRoles.UserRoleCode;
            else
                commandParameters[1].Value = DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        public void Remove(Guid sourceID, string userRoleCode)
        {

            string spName = "dbo.Pr_ReportForUserRoles_Delete";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] { 
					new SqlParameter("@SourceID", System.Data.SqlDbType.UniqueIdentifier), 	
					new SqlParameter("@UserRoleCode", System.Data.SqlDbType.NVarChar, 8)					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[0].Value = sourceID;
            // Unlike Add and Save, userRoleCode is assigned without a DBNull conversion, so a null
            // here is sent as an unset parameter rather than SQL NULL.
            commandParameters[1].Value = userRoleCode;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        public void Save(ReportForUserRoles reportForUserRoles)
        {
            // Sends only the same two key values as Add, so what the update changes is defined
            // entirely by the procedure.
            string spName = "dbo.Pr_ReportForUserRoles_Update";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] { 
					new SqlParameter("@SourceID", System.Data.SqlDbType.UniqueIdentifier), 	
					new SqlParameter("@UserRoleCode", System.Data.SqlDbType.NVarChar, 8)					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[0].Value = reportForUserRoles.SourceID;
            if (null != reportForUserRoles.UserRoleCode)
                commandParameters[1].Value = reportForUserRoles.UserRoleCode;
            else
                commandParameters[1].Value = DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        public ReportForUserRoles GetById(Guid sourceID, string userRoleCode)
        {
            ReportForUserRoles reportForUserRoles = null;
            string spName = "dbo.Pr_ReportForUserRoles_GetByPK";

            // Cache entries are keyed by connection string too, so a procedure used under both
            // LMSRead and LMSWrite would have two separate cached arrays.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] { 
					new SqlParameter("@SourceID", System.Data.SqlDbType.UniqueIdentifier), 	
					new SqlParameter("@UserRoleCode", System.Data.SqlDbType.NVarChar, 8)					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = sourceID;
            commandParameters[1].Value = userRoleCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Only the first row is read. If the procedure returns no rows the method returns
                // null, so callers must check the result before using it.
                if (reader.Read())
                {
                    reportForUserRoles = PopulateReportForUserRolesFromDataReader(reader);
                }
            }

            return reportForUserRoles;

        }

        public List<ReportForUserRoles> GetAll()
        {
            string spName = "dbo.Pr_ReportForUserRoles_GetAll";

            List<ReportForUserRoles> reportForUserRoles = new List<ReportForUserRoles>();

            // Takes no parameters, so it skips the cache lookup; an empty result yields an empty
            // list, never null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    reportForUserRoles.Add(PopulateReportForUserRolesFromDataReader(reader));
                }
            }

            return reportForUserRoles;

        }

        public List<ReportForUserRoles> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<ReportForUserRoles> reportForUserRoles = new List<ReportForUserRoles>();
            string spName = "dbo.Pr_ReportForUserRoles_GetPagedList";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // @ReturnValue is declared with ParameterDirection.ReturnValue at index 4, and
                // totalRecords is later read from that same index, so the two must move together.
                commandParameters = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", System.Data.SqlDbType.Int),
			        new SqlParameter("@MaximumRows", System.Data.SqlDbType.Int),
			        new SqlParameter("@SortExpression", System.Data.SqlDbType.VarChar),
                    new SqlParameter("@Criteria", System.Data.SqlDbType.VarChar),
			        new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue,false, 0, 0, string.Empty, System.Data.DataRowVersion.Default, null)					};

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
                    reportForUserRoles.Add(PopulateReportForUserRolesFromDataReader(reader));
                }
            }
            // A procedure's return value is only populated once the data reader is closed, which
            // is why this read comes after the using block has disposed the reader.
            totalRecords = (int)commandParameters[4].Value;
            return reportForUserRoles;

        }

        private ReportForUserRoles PopulateReportForUserRolesFromDataReader(SqlDataReader reader)
        {
            ReportForUserRoles reportForUserRoles = new ReportForUserRoles();

            // Columns are found by name with GetOrdinal, so the procedures may return them in any
            // order, but a missing SourceID or UserRoleCode column throws
            // IndexOutOfRangeException.
            int indexOf_SourceID = reader.GetOrdinal("SourceID");
            // A NULL SourceID is skipped rather than passed to GetGuid, which would throw, so the
            // property keeps whatever value the constructor gave it.
            if (!reader.IsDBNull(indexOf_SourceID))
            {
                reportForUserRoles.SourceID = reader.GetGuid(indexOf_SourceID);
            }
            int indexOf_UserRoleCode = reader.GetOrdinal("UserRoleCode");
            if (!reader.IsDBNull(indexOf_UserRoleCode))
            {
                reportForUserRoles.UserRoleCode = reader.GetString(indexOf_UserRoleCode);
            }

            return reportForUserRoles;
        }
    }
}
