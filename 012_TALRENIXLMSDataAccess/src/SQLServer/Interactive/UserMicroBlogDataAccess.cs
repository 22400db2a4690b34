/*
 * Reads and writes micro-blog rows through stored procedures using the Data Application Block's
 * SqlHelper. Queries use the LMSRead_Interactive connection string and inserts, updates and
 * deletes use LMSWrite_Interactive. Each parameterised call first asks SqlHelperParameterCache for
 * an array keyed by connection string and procedure name, builds and caches one when none is
 * there, then fills values by array index and executes. Row mapping is shared:
 * PopulateUserMicroBlogFromDataReader fills the base columns, and the detail query also runs
 * PopulateUserMicroBlogDetailFromDataReader on the same object. The two filter overloads turn
 * their arguments into a UserMicroBlogCriteria string and delegate to the detail paged query.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    public class UserMicroBlogDataAccess
    {
        /// <summary>
        /// Runs the detail paged procedure with a caller-built criteria string and returns one page
        /// of items, each carrying both base and creator columns; the total row count comes back
        /// through the procedure's return value.
        /// </summary>
        public List<UserMicroBlog> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            var list = new List<UserMicroBlog>();

            var storedProcName = "dbo.Pr_FI_UserMicroBlog_GetDetailPagedList";
            // A null result means this connection and procedure pair has no cached array yet, so
            // the block below builds one and stores it for later calls.
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, storedProcName);

            if (p == null)
            {
                // Values are assigned by position further down, so the order here must match those
                // indexes; the fifth entry is a ReturnValue slot that receives the procedure's
                // RETURN value and is later read as the total record count.
                p = new SqlParameter[]
                    {
                        new SqlParameter("@StartRowIndex", System.Data.SqlDbType.Int),
                        new SqlParameter("@MaximumRows", System.Data.SqlDbType.Int),
                        new SqlParameter("@SortExpression", System.Data.SqlDbType.VarChar),
                        new SqlParameter("@Criteria", System.Data.SqlDbType.VarChar),
                        new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, System.Data.DataRowVersion.Default, null)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, storedProcName, p);
            }

            p[0].Value = startRowIndex;
            p[1].Value = maximumRows;
            p[2].Value = sortExpression;
            p[3].Value = criteria;
            // The reader is disposed at the end of the using block, and the return-value parameter
            // is only filled once the reader is closed.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p))
            {
                while (reader.Read())
                {
                    // Both mappers read from the same row, so this result set must include the
                    // base columns as well as CreatorNickName.
                    UserMicroBlog item = PopulateUserMicroBlogFromDataReader(reader);
                    PopulateUserMicroBlogDetailFromDataReader(reader, item);
                    list.Add(item);
                }
            }

            // Read after the using block because the return value is not available while the
            // reader is still open.
            totalRecords = ((int)(p[4].Value));
            return list;
        }

        /// <summary>
        /// Adds creator columns to an item already filled from the same row. A missing
        /// CreatorNickName column throws from GetOrdinal, but any failure while reading
        /// CreatorLoginName is swallowed and sets it to an empty string. A database NULL leaves
        /// either property untouched, so a NULL login name and a missing login-name column produce
        /// different results.
        /// </summary>
        private void PopulateUserMicroBlogDetailFromDataReader(SqlDataReader reader, UserMicroBlog userMicroBlog)
        {
            int dataReaderOrdinal = reader.GetOrdinal("CreatorNickName");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.CreatorNickName = reader.GetString(dataReaderOrdinal);

            // CreatorLoginName is handled as optional: if the result set lacks that column,
            // GetOrdinal throws and the catch below stores "" instead of failing the whole read.
            try
            {
                int creatorLoginNameOrdinal = reader.GetOrdinal("CreatorLoginName");
                if (!reader.IsDBNull(creatorLoginNameOrdinal))
                    userMicroBlog.CreatorLoginName = reader.GetString(creatorLoginNameOrdinal);
            }
            catch
            {
                userMicroBlog.CreatorLoginName = "";
            }
        }

        /// <summary>
        /// Filters on creator and status only; every other criteria field keeps its default before
        /// ToCriteria turns the object into the string passed to the detail query.
        /// </summary>
        public List<UserMicroBlog> GetDetailPagedListByUserID(int startRowIndex, int maximumRows, string sortExpression, int userID, int status, out int totalRecords)
        {
            var cirteria = new UserMicroBlogCriteria();

            cirteria.CreatorID = userID;
            cirteria.Status = status;

            return GetDetailPagedList(startRowIndex, maximumRows, sortExpression, cirteria.ToCriteria(), out totalRecords);
        }


        /// <summary>
        /// The enum argument is cast to the nullable int the criteria object holds, so a status is
        /// always set. The creator, title and content strings are passed as given.
        /// </summary>
        public List<UserMicroBlog> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, UserMicroBlogStatusEnum status, string creator, string title, string content, out int totalRecords)
        {
            var cirteria = new UserMicroBlogCriteria();

            cirteria.Status = (int?)status;
            cirteria.CreatorLoginName = creator;
            cirteria.Title = title;
            cirteria.Content = content;

            return GetDetailPagedList(startRowIndex, maximumRows, sortExpression, cirteria.ToCriteria(), out totalRecords);
        }

        /// <summary>
        /// Sets one row's status. The ID is sent as VarChar, and the enum is converted to a byte
        /// for the TinyInt parameter. Convert.ToByte throws OverflowException if the enum's
        /// underlying value is outside 0–255.
        /// </summary>
        public void UpdateStatus(string blogID, UserMicroBlogStatusEnum status)
        {
            var storedProcName = "dbo.Pr_FI_UserMicroBlog_UpdateStatus";
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName);

            if (p == null)
            {
                p = new SqlParameter[]
                    {
                        new SqlParameter("@ID", System.Data.SqlDbType.VarChar),
                        new SqlParameter("@Status", System.Data.SqlDbType.TinyInt)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName, p);
            }

            p[0].Value = blogID;
            p[1].Value = Convert.ToByte(status);

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p);
        }

        /// <summary>
        /// Inserts a row and writes the new key back into the passed entity. Index 0 is an Output
        /// parameter that is never given a value here; it is read back after execution.
        /// </summary>
        public void Add(UserMicroBlog userMicroBlog)
        {
            var storedProcName = "dbo.Pr_FI_UserMicroBlog_Insert";
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName);

            if (p == null)
            {
                p = new SqlParameter[] {
					new SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, System.Data.DataRowVersion.Default, null), 
					new SqlParameter("@CreatorID", System.Data.SqlDbType.Int), 
					new SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 50), 
					new SqlParameter("@Content", System.Data.SqlDbType.NVarChar, 200), 
					new SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime), 
					new SqlParameter("@Status", System.Data.SqlDbType.TinyInt)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName, p);
            }

            p[1].Value = userMicroBlog.CreatorID;

            // A null string goes in as DBNull.Value, because a parameter whose Value is null is
            // not sent as SQL NULL.
            if (userMicroBlog.Title != null)
            {
                p[2].Value = userMicroBlog.Title;
            }
            else
            {
                p[2].Value = System.DBNull.Value;
            }
            if (userMicroBlog.Content != null)
            {
                p[3].Value = userMicroBlog.Content;
            }
            else
            {
                p[3].Value = System.DBNull.Value;
            }
            // DateTime.MinValue counts as "not set" and becomes SQL NULL; it also lies before the
            // earliest date SQL Server's datetime type can hold.
            if (userMicroBlog.CreateTime != System.DateTime.MinValue)
            {
                p[4].Value = userMicroBlog.CreateTime;
            }
            else
            {
                p[4].Value = System.DBNull.Value;
            }
            p[5].Value = userMicroBlog.Status;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p);

            // Unboxing with (int) throws InvalidCastException if the procedure leaves @ID as
            // DBNull.
            userMicroBlog.ID = ((int)(p[0].Value));
        }

        /// <summary>
        /// Deletes by integer key through the write connection string; whether any row matched is
        /// not reported.
        /// </summary>
        public void Remove(int iD)
        {
            var storedProcName = "dbo.Pr_FI_UserMicroBlog_Delete";
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName);

            if (p == null)
            {
                p = new SqlParameter[] { new SqlParameter("@ID", System.Data.SqlDbType.Int) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName, p);
            }

            p[0].Value = iD;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p);
        }

        public void Save(UserMicroBlog userMicroBlog)
        {
            var storedProcName = "dbo.Pr_FI_UserMicroBlog_Update";
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName);

            if (p == null)
            {
                p = new SqlParameter[] {
					new SqlParameter("@ID", System.Data.SqlDbType.Int), 
					new SqlParameter("@CreatorID", System.Data.SqlDbType.Int), 
					new SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 50), 
					new SqlParameter("@Content", System.Data.SqlDbType.NVarChar, 200), 
					new SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime), 
					new SqlParameter("@Status", System.Data.SqlDbType.TinyInt)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, storedProcName, p);
            }

            p[0].Value = userMicroBlog.ID;
            p[1].Value = userMicroBlog.CreatorID;

            if (userMicroBlog.Title != null)
            {
                p[2].Value = userMicroBlog.Title;
            }
            else
            {
                p[2].Value = System.DBNull.Value;
            }
            if (userMicroBlog.Content != null)
            {
                p[3].Value = userMicroBlog.Content;
            }
            else
            {
                p[3].Value = System.DBNull.Value;
            }
            if (userMicroBlog.CreateTime != System.DateTime.MinValue)
            {
                p[4].Value = userMicroBlog.CreateTime;
            }
            else
            {
                p[4].Value = System.DBNull.Value;
            }
            p[5].Value = userMicroBlog.Status;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p);
        }

        /// <summary>
        /// Returns null when no row matches. Only the first row is read, and only base columns are
        /// mapped.
        /// </summary>
        public UserMicroBlog GetById(int iD)
        {
            UserMicroBlog userMicroBlog = null;
            var storedProcName = "dbo.Pr_FI_UserMicroBlog_GetByPk";
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, storedProcName);

            if (p == null)
            {
                p = new SqlParameter[] { new SqlParameter("@ID", System.Data.SqlDbType.Int) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, storedProcName, p);
            }

            p[0].Value = iD;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p))
            {
                if (reader.Read())
                {
                    userMicroBlog = PopulateUserMicroBlogFromDataReader(reader);
                }
            }
            return userMicroBlog;
        }

        /// <summary>
        /// The procedure takes no parameters, so there is no cache lookup. Every returned row is
        /// mapped with the base mapper only.
        /// </summary>
        public List<UserMicroBlog> GetAll()
        {
            var storedProcName = "dbo.Pr_FI_UserMicroBlog_GetAll";
            var list = new List<UserMicroBlog>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, System.Data.CommandType.StoredProcedure, storedProcName))
            {
                while (reader.Read())
                {
                    list.Add(PopulateUserMicroBlogFromDataReader(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// Same paging and return-value handling as GetDetailPagedList, but it calls a different
        /// procedure and maps only base columns, so the creator fields stay at their defaults.
        /// </summary>
        public List<UserMicroBlog> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            var list = new List<UserMicroBlog>();

            var storedProcName = "dbo.Pr_FI_UserMicroBlog_GetPagedList";
            var p = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, storedProcName);

            if (p == null)
            {
                p = new SqlParameter[]
                    {
                        new SqlParameter("@StartRowIndex", System.Data.SqlDbType.Int),
                        new SqlParameter("@MaximumRows", System.Data.SqlDbType.Int),
                        new SqlParameter("@SortExpression", System.Data.SqlDbType.VarChar),
                        new SqlParameter("@Criteria", System.Data.SqlDbType.VarChar),
                        new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, System.Data.DataRowVersion.Default, null)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, storedProcName, p);
            }

            p[0].Value = startRowIndex;
            p[1].Value = maximumRows;
            p[2].Value = sortExpression;
            p[3].Value = criteria;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, System.Data.CommandType.StoredProcedure, storedProcName, p))
            {
                while (reader.Read())
                {
                    list.Add(PopulateUserMicroBlogFromDataReader(reader));
                }
            }
            // As in the detail query, the count is read only after the reader has been disposed.
            totalRecords = ((int)(p[4].Value));
            return list;
        }

        /// <summary>
        /// Builds a new entity from the current row. It looks up each of the six columns by name,
        /// so a missing column throws IndexOutOfRangeException. A database NULL leaves that
        /// property at the value a new UserMicroBlog already holds. Status is read with GetByte,
        /// matching the TinyInt type used when writing.
        /// </summary>
        private UserMicroBlog PopulateUserMicroBlogFromDataReader(SqlDataReader reader)
        {
            var userMicroBlog = new UserMicroBlog();

            int dataReaderOrdinal = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.ID = reader.GetInt32(dataReaderOrdinal);

            dataReaderOrdinal = reader.GetOrdinal("CreatorID");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.CreatorID = reader.GetInt32(dataReaderOrdinal);

            dataReaderOrdinal = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.Title = reader.GetString(dataReaderOrdinal);

            dataReaderOrdinal = reader.GetOrdinal("Content");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.Content = reader.GetString(dataReaderOrdinal);

            dataReaderOrdinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.CreateTime = reader.GetDateTime(dataReaderOrdinal);

            dataReaderOrdinal = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(dataReaderOrdinal))
                userMicroBlog.Status = reader.GetByte(dataReaderOrdinal);

            return userMicroBlog;
        }
    }
}
