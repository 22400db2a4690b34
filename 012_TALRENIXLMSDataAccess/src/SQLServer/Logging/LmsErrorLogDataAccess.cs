/*
 * Writes error-log entries to the logging database through stored procedures and reads them back
 * one page at a time for a given user. Each public method either takes a parameter array from the
 * application block's cache or builds it and stores it there. It then fills values by array
 * position and runs the procedure. Add copies the generated key from an output parameter onto the
 * entity. The paged read turns each row into an entity through the private populate helper and
 * reports the total row count through the procedure's return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Logging;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.DataAccess.SQLServer.Logging
{
    public class LmsErrorLogDataAccess
    {
		public void Add(LmsErrorLog lmsErrorLog)
		{
            string spName = "dbo.Pr_LmsErrorLog_Insert";
            // The set is cached per connection string and procedure name, so every call after the
            // first for this pair reuses the stored set instead of building a new one.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (parms == null)
            {
                // The indexes used below (1 for @CreateTime up to 9 for @Remark, and 0 for @LogId)
                // depend on this order, so inserting or reordering an entry shifts every later
                // index.
                parms = new SqlParameter[]{
                    new SqlParameter("@LogId", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@CreateTime", SqlDbType.DateTime),
                    new SqlParameter("@UserName", SqlDbType.NVarChar, 50),
                    new SqlParameter("@UserType", SqlDbType.NVarChar, 20),
                    new SqlParameter("@ErrorPriority", SqlDbType.Int),
                    new SqlParameter("@NotifyMessage", SqlDbType.NVarChar, 128),
                    new SqlParameter("@BaseErrorMessage", SqlDbType.NVarChar, 128),
                    new SqlParameter("@Trace", SqlDbType.NText),
                    new SqlParameter("@ErrorMethods", SqlDbType.VarChar, 128),
                    new SqlParameter("@Remark", SqlDbType.NVarChar, 512)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parms);
            }

			// DateTime cannot be null, so DateTime.MinValue marks an unset time and is sent to the
			// database as NULL.
			if(lmsErrorLog.CreateTime != DateTime.MinValue) {
			    parms[1].Value = lmsErrorLog.CreateTime;
			} else {
			    parms[1].Value = DBNull.Value;
			}

			if(lmsErrorLog.UserName != null) {
			    parms[2].Value = lmsErrorLog.UserName;
			} else {
			    parms[2].Value = DBNull.Value;
			}

			if(lmsErrorLog.UserType != null) {
			    parms[3].Value = lmsErrorLog.UserType;
			} else {
			    parms[3].Value = DBNull.Value;
			}

			// ErrorPriority is an int and is always sent as given, including zero.
			parms[4].Value = lmsErrorLog.ErrorPriority;

			if(lmsErrorLog.NotifyMessage != null) {
			    parms[5].Value = lmsErrorLog.NotifyMessage;
			} else {
			    parms[5].Value = DBNull.Value;
			}

			if(lmsErrorLog.BaseErrorMessage != null) {
			    parms[6].Value = lmsErrorLog.BaseErrorMessage;
			} else {
			    parms[6].Value = DBNull.Value;
			}

			if(lmsErrorLog.Trace != null) {
			    parms[7].Value = lmsErrorLog.Trace;
			} else {
			    parms[7].Value = DBNull.Value;
			}

			if(lmsErrorLog.ErrorMethods != null) {
			    parms[8].Value = lmsErrorLog.ErrorMethods;
			} else {
			    parms[8].Value = DBNull.Value;
			}

			if(lmsErrorLog.Remark != null) {
			    parms[9].Value = lmsErrorLog.Remark;
			} else {
			    parms[9].Value = DBNull.Value;
			}

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parms);
            // This cast relies on the procedure assigning @LogId, because the value is only read
            // back after ExecuteNonQuery returns.
            lmsErrorLog.LogId = (int)parms[0].Value;
		}

        /// <summary>
        /// startRowIndex and maximumRows are passed straight to the procedure, which does the
        /// paging. totalRecords is filled from its return value, not from the number of rows in the
        /// returned list.
        /// </summary>
        public List<LmsErrorLog> GetPagedListByUser(int startRowIndex, int maximumRows, string userName, out int totalRecords)
        {

            // userName is passed by reference, so the helper can replace it before it reaches the
            // parameter.
            DbArgumentUtil.CheckSqlQueryString(ref userName);

            List<LmsErrorLog> list = new List<LmsErrorLog>();
            string spName = "dbo.Pr_LmsErrorLog_GetPagedListByUser";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@UserName", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parms);
            }

            parms[0].Value = startRowIndex;
            parms[1].Value = maximumRows;
            parms[2].Value = userName;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parms))
            {
                while (reader.Read())
                {
                    list.Add(PopulateLmsErrorLogFromDataReader(reader));
                }
            }

            totalRecords = (int)parms[3].Value;
			return list;
        }

        #region private mehtods
        /// <summary>
        /// Looks up each column by name, so the result set must include all ten columns. A NULL
        /// column leaves the entity's default, so a NULL CreateTime stays DateTime.MinValue, which
        /// Add would write back as NULL.
        /// </summary>
        private LmsErrorLog PopulateLmsErrorLogFromDataReader(SqlDataReader reader)
        {
            LmsErrorLog lmsErrorLog = new LmsErrorLog();
            int tempLoc = reader.GetOrdinal("LogId");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.LogId = reader.GetInt32(tempLoc);
            }

            tempLoc = reader.GetOrdinal("CreateTime");
            // IsDBNull is checked before each typed getter because GetDateTime, GetString and
            // GetInt32 throw on a NULL value.
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.CreateTime = reader.GetDateTime(tempLoc);
            }

            tempLoc = reader.GetOrdinal("UserName");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.UserName = reader.GetString(tempLoc);
            }

            tempLoc = reader.GetOrdinal("UserType");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.UserType = reader.GetString(tempLoc);
            }

            tempLoc = reader.GetOrdinal("ErrorPriority");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.ErrorPriority = reader.GetInt32(tempLoc);
            }

            tempLoc = reader.GetOrdinal("NotifyMessage");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.NotifyMessage = reader.GetString(tempLoc);
            }

            tempLoc = reader.GetOrdinal("BaseErrorMessage");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.BaseErrorMessage = reader.GetString(tempLoc);
            }

            tempLoc = reader.GetOrdinal("Trace");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.Trace = reader.GetString(tempLoc);
            }

            tempLoc = reader.GetOrdinal("ErrorMethods");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.ErrorMethods = reader.GetString(tempLoc);
            }

            tempLoc = reader.GetOrdinal("Remark");
            if(!reader.IsDBNull(tempLoc)) {
                lmsErrorLog.Remark = reader.GetString(tempLoc);
            }

            return lmsErrorLog;
        }
        #endregion
    }
}
