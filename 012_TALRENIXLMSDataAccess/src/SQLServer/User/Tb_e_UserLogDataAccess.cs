/*
 * Writes and reads user log entries in SQL Server through stored procedures. It uses the SqlHelper
 * parameter cache, so each procedure's parameter array is built once per connection string and
 * then reused. Add sends the user ID, client IP and creation time, turns a missing IP or an unset
 * time into SQL NULL, and copies the generated log ID back onto the entity. GetById maps the first
 * returned row into a new entity.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.DataAccess.SQLServer.User
{
    public class Tb_e_UserLogDataAccess
    {
        public void Add(Tb_e_UserLog tb_e_UserLog)
        {
            string procName = "dbo.Pr_tb_e_UserLog_Insert";

            // Parameters are filled by index below, so the order in this array, with the output
            // LogID at index 0, must stay in step with those indexes.
            SqlParameter[] paramSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (null == paramSet)
            {
                paramSet = new SqlParameter[]{
					new SqlParameter("@LogID", SqlDbType.Int, 4, ParameterDirection.Output , false, 0, 0, string.Empty , DataRowVersion.Default , null ),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@ClientIP", SqlDbType.VarChar, 50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, paramSet);
            }

            paramSet[1].Value = tb_e_UserLog.UserID;
            if (null != tb_e_UserLog.ClientIP)
            {
                paramSet[2].Value = tb_e_UserLog.ClientIP;
            }
            else
            {
                paramSet[2].Value = System.DBNull.Value;
            }
            // An unset CreateTime (DateTime.MinValue) lies outside the SQL Server datetime range,
            // so it is sent as NULL instead of causing an error.
            if (DateTime.MinValue != tb_e_UserLog.CreateTime)
            {
                paramSet[3].Value = tb_e_UserLog.CreateTime;
            }
            else
            {
                paramSet[3].Value = System.DBNull.Value;
            }
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, paramSet);
            // LogID is read from the output parameter after the call; the cast requires the
            // procedure to set it.
            tb_e_UserLog.LogID = (int)paramSet[0].Value;
        }


        /// <summary>
        /// Looks up by user ID and maps only the first row the procedure returns. Later rows are
        /// not read, and null comes back when there is no row.
        /// </summary>
        public Tb_e_UserLog GetById(int UserID)
        {
            Tb_e_UserLog tb_e_UserLog = null;
            string procName = "dbo.Pr_tb_e_UserLog_GetByPk";
            SqlParameter[] paramSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (null == paramSet)
            {
                paramSet = new SqlParameter[]{
					new SqlParameter("@UserID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, paramSet);
            }

            paramSet[0].Value = UserID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, paramSet))
            {
                if (reader.Read())
                {
                    tb_e_UserLog = PopulateTb_e_UserLogFromDataReader(reader);
                }
            }
            return tb_e_UserLog;
        }



        private Tb_e_UserLog PopulateTb_e_UserLogFromDataReader(SqlDataReader reader)
        {
            Tb_e_UserLog tb_e_UserLog = new Tb_e_UserLog();
            // Each column is found by name and skipped when NULL, leaving that property at the new
            // entity's starting value. A column missing from the result makes GetOrdinal throw.
            int LogIDIndex = reader.GetOrdinal("LogID");
            if (!reader.IsDBNull(LogIDIndex))
            {
                tb_e_UserLog.LogID = reader.GetInt32(LogIDIndex);
            }

            int UserIDIndex = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(UserIDIndex))
            {
                tb_e_UserLog.UserID = reader.GetInt32(UserIDIndex);
            }

            int ClientIPIndex = reader.GetOrdinal("ClientIP");
            if (!reader.IsDBNull(ClientIPIndex))
            {
                tb_e_UserLog.ClientIP = reader.GetString(ClientIPIndex);
            }

            int CreateTimeIndex = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(CreateTimeIndex))
            {
                tb_e_UserLog.CreateTime = reader.GetDateTime(CreateTimeIndex);
            }

            return tb_e_UserLog;
        }
    }
}
