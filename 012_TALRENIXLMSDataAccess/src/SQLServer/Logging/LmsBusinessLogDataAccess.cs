/*
 * Writes business log entries to the logging database and reads them back, using stored procedures
 * run by SqlHelper on the LoggingWrite connection. Each method first asks the parameter cache for
 * a set stored under that connection string and procedure name. It builds and caches a set only
 * when none is found. Add copies the entity's fields into the insert parameters by position and
 * writes the generated id back into the entity; BusinessLogGet sends a time range plus filters and
 * returns the first result table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Logging;

namespace TALRENIX.LMS.DataAccess.SQLServer.Logging
{
    public class LmsBusinessLogDataAccess
    {
        /// <summary>
        /// 增加日志
        /// </summary>
        public void Add(LmsBusinessLog lmsBusinessLog)
        {
            string spName = @"dbo.Pr_LmsBusinessLog_Insert";

            // A null result means no set is cached yet for this connection string and procedure
            // name, so the first call builds one and later calls only assign values to what the
            // cache returns.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (parameters == null)
            {
                // Values are later assigned by index (1 = CreateTime through 9 = Remark) and the
                // id is read from index 0, so reordering or inserting an entry here shifts every
                // assignment below. @LogId is an Int output parameter and is given no input value.
                parameters = new[]
                                 {
                                     new SqlParameter("@LogId", SqlDbType.Int, 4, ParameterDirection.Output,
                                                      false, 0, 0,
                                                      string.Empty, DataRowVersion.Default, null),
                                     new SqlParameter("@CreateTime", SqlDbType.DateTime),
                                     new SqlParameter("@UserName", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@UserType", SqlDbType.VarChar, 20),
                                     new SqlParameter("@OperationType", SqlDbType.Int),
                                     new SqlParameter("@Target", SqlDbType.NVarChar, 256),
                                     new SqlParameter("@ServerName", SqlDbType.NVarChar, 32),
                                     new SqlParameter("@IpAddress", SqlDbType.VarChar, 15),
                                     new SqlParameter("@PageURL", SqlDbType.NVarChar, 256),
                                     new SqlParameter("@Remark", SqlDbType.NVarChar, 512)
                                 };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameters);
            }


            // DateTime.MinValue is the default of a DateTime that was never set, so such an entity
            // sends a database null; year 1 is also outside the SQL Server datetime range, which
            // starts in 1753.
            if (lmsBusinessLog.CreateTime != DateTime.MinValue)
            {
                parameters[1].Value = lmsBusinessLog.CreateTime;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            // Every string field follows this rule: a null reference becomes DBNull.Value, so the
            // parameter is still sent with a null value rather than being left out.
            if (lmsBusinessLog.UserName!=null)
            {
                parameters[2].Value = lmsBusinessLog.UserName;
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            if (lmsBusinessLog.UserType != null)
            {
                parameters[3].Value = lmsBusinessLog.UserType;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            // OperationType is assigned without any null check.
            parameters[4].Value = lmsBusinessLog.OperationType;
            if (lmsBusinessLog.Target != null)
            {
                parameters[5].Value = lmsBusinessLog.Target;
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if (lmsBusinessLog.ServerName != null)
            {
                parameters[6].Value = lmsBusinessLog.ServerName;
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if (lmsBusinessLog.IpAddress != null)
            {
                parameters[7].Value = lmsBusinessLog.IpAddress;
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            if (lmsBusinessLog.PageURL != null)
            {
                parameters[8].Value = lmsBusinessLog.PageURL;
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if (lmsBusinessLog.Remark != null)
            {
                parameters[9].Value = lmsBusinessLog.Remark;
            }
            else
            {
                parameters[9].Value = DBNull.Value;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameters);
            // parameters[0] holds the generated id only after the procedure has returned. The cast
            // throws InvalidCastException if @LogId comes back as a database null.
            lmsBusinessLog.LogId = (int)parameters[0].Value;
        }

        /// <summary>
        /// 获取日志
        /// </summary>
        public DataTable BusinessLogGet(System.DateTime starttime, System.DateTime endtime, string username, int functiontypeid, int operationtype)
        {
            string spName = @"[dbo].[Pr_LmsBusinessLogGet]";
            // This read also runs on the LoggingWrite connection, and its set is cached under the
            // bracketed procedure name.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (parameters == null)
            {
                parameters = new SqlParameter[5];
                parameters[0] = new SqlParameter("@starttime", SqlDbType.DateTime);
                parameters[1] = new SqlParameter("@endtime", SqlDbType.DateTime);
                parameters[2] = new SqlParameter("@username", SqlDbType.NVarChar, 50);
                parameters[3] = new SqlParameter("@functionTypeID", SqlDbType.Int);
                parameters[4] = new SqlParameter("@operationtype", SqlDbType.Int);

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameters);
            }
            parameters[0].Value = starttime;
            parameters[1].Value = endtime;
            // Unlike Add, a null username is not turned into DBNull. ADO.NET treats a null Value
            // as not supplied, so the procedure's default for @username applies.
            parameters[2].Value = username;
            parameters[3].Value = functiontypeid;
            parameters[4].Value = operationtype;
            // Only the first table of the returned DataSet is kept.
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameters).Tables[0];
        }
    }
}
