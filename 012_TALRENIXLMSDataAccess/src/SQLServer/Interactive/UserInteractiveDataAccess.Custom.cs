/*
 * Maps UserInteractive entities to SQL Server stored procedures for insert, receiver assignment,
 * delete, update, lookup by key, full listing and paged listing. Writes go through the
 * LMSWrite_Interactive connection string and reads through LMSRead_Interactive. Each parameterised
 * call first asks SqlHelperParameterCache for a parameter set keyed by connection string and
 * procedure name, and builds and caches one only when none is stored. It then fills values by
 * array index and runs the procedure through SqlHelper. Every row read is turned into an entity by
 * PopulateUserInteractiveFromDataReader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;


namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    public partial class UserInteractiveDataAccess
    {
        /// <summary>
        /// Inserts the entity and then writes the identity produced by the procedure back into
        /// userInteractive.ID, so the caller's object holds its new key once the call returns.
        /// </summary>
        public void Add(UserInteractive userInteractive)
        {
            string cmdText = "dbo.Pr_FI_UserInteractive_Insert";

            // The cache lookup is keyed on connection string plus procedure name, so the
            // parameters are built only when nothing is cached for that pair yet; later calls take
            // the stored set and only overwrite values.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, cmdText);

            if (commandParameters == null)
            {
                // Values are assigned by position below, so this order (@ID, @UserID, @TemplateID,
                // @Parameters, @CreateTime) is part of the contract; reordering here without
                // changing the indexes would send values to the wrong parameters.
                commandParameters = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int,4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                new SqlParameter("@UserID", SqlDbType.Int),
                new SqlParameter("@TemplateID", SqlDbType.Int),
                new SqlParameter("@Parameters", SqlDbType.NVarChar,1000),
                new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, cmdText, commandParameters);
            }

            commandParameters[1].Value = userInteractive.UserID;
            commandParameters[2].Value = userInteractive.TemplateID;
            // A null Parameters string is sent as database NULL; the value is declared NVarChar
            // with size 1000.
            if (userInteractive.Parameters != null)
                commandParameters[3].Value = userInteractive.Parameters;
            else
                commandParameters[3].Value = DBNull.Value;
            // DateTime.MinValue is treated as "no time set": an entity whose Parameters is null
            // and whose CreateTime was never assigned reaches the procedure with NULL in both
            // @Parameters and @CreateTime.
            if (userInteractive.CreateTime != DateTime.MinValue)
                commandParameters[4].Value = userInteractive.CreateTime;
            else
                commandParameters[4].Value = DBNull.Value;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, cmdText, commandParameters);

            // The output value of @ID is only present after ExecuteNonQuery has run, which is why
            // it is read here rather than before execution.
            userInteractive.ID = (int)commandParameters[0].Value;
        }

        /// <summary>
        /// Passes the receiver ids as a single VarChar string, unchanged, to the receiver insert
        /// procedure together with the owning record's id.
        /// </summary>
        public void SetUserInteractiveRecievers(int userInteractiveID, string recieveIds)
        {
            string cmdText = "dbo.Pr_FI_UserInteractive_Receiver_Insert";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, cmdText);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                new SqlParameter("@UserInteractiveID", SqlDbType.Int),
                new SqlParameter("@ReceiverIDs", SqlDbType.VarChar)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, cmdText, commandParameters);
            }

            commandParameters[0].Value = userInteractiveID;
            commandParameters[1].Value = recieveIds;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, cmdText, commandParameters);
        }


        /// <summary>
        /// Deletes the record with the given key through the write connection; the procedure's
        /// result is not inspected.
        /// </summary>
        public void Remove(int iD)
        {
            string cmdText = "dbo.Pr_FI_UserInteractive_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, cmdText);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, cmdText, commandParameters);
            }

            commandParameters[0].Value = iD;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, cmdText, commandParameters);
        }

        public void Save(UserInteractive userInteractive)
        {
            string cmdText = "dbo.Pr_FI_UserInteractive_Update";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, cmdText);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int),
                new SqlParameter("@UserID", SqlDbType.Int),
                new SqlParameter("@TemplateID", SqlDbType.Int),
                new SqlParameter("@Parameters", SqlDbType.NVarChar,1000),
                new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, cmdText, commandParameters);
            }

            commandParameters[0].Value = userInteractive.ID;
            commandParameters[1].Value = userInteractive.UserID;
            commandParameters[2].Value = userInteractive.TemplateID;
            if (userInteractive.Parameters != null)
                commandParameters[3].Value = userInteractive.Parameters;
            else
                commandParameters[3].Value = DBNull.Value;
            if (userInteractive.CreateTime != DateTime.MinValue)
                commandParameters[4].Value = userInteractive.CreateTime;
            else
                commandParameters[4].Value = DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, cmdText, commandParameters);
        }

        /// <summary>
        /// Returns null when the procedure yields no row; when it yields several, only the first
        /// one is read.
        /// </summary>
        public UserInteractive GetById(int iD)
        {
            UserInteractive userInteractive = null;
            string cmdText = "dbo.Pr_FI_UserInteractive_GetByPk";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, cmdText);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, cmdText, commandParameters);
            }

            commandParameters[0].Value = iD;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, cmdText, commandParameters))
            {
                if (reader.Read())
                {
                    userInteractive = PopulateUserInteractiveFromDataReader(reader);
                }
            }

            return userInteractive;
        }

        public List<UserInteractive> GetAll()
        {
            string cmdText = "dbo.Pr_FI_UserInteractive_GetAll";

            List<UserInteractive> collection = new List<UserInteractive>();

            // The procedure takes no parameters, so a null parameter array is passed; with no rows
            // the result is an empty list, not null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, cmdText, (SqlParameter[])null))
            {
                while (reader.Read())
                {
                    collection.Add(PopulateUserInteractiveFromDataReader(reader));
                }
            }
            return collection;
        }

        /// <summary>
        /// Returns one page of rows and reports the procedure's return value through totalRecords.
        /// </summary>
        public List<UserInteractive> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<UserInteractive> collection = new List<UserInteractive>();
            string cmdText = "dbo.Pr_FI_UserInteractive_GetPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, cmdText);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                        new SqlParameter("@StartRowIndex", SqlDbType.Int),
                        new SqlParameter("@MaximumRows", SqlDbType.Int),
                        new SqlParameter("@SortExpression", SqlDbType.VarChar),
                        new SqlParameter("@Criteria", SqlDbType.VarChar),
                        new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, cmdText, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, cmdText, commandParameters))
            {
                while (reader.Read())
                {
                    collection.Add(PopulateUserInteractiveFromDataReader(reader));
                }
            }

            // The @ReturnValue parameter of a SqlDataReader command is filled in only once the
            // reader is closed, so it must be read after the using block has disposed the reader.
            totalRecords = (int)commandParameters[4].Value;

            return collection;
        }

        /// <summary>
        /// Reads the row the reader is positioned on, looking columns up by name; any column that
        /// is NULL is skipped, so that property keeps whatever value a new UserInteractive starts
        /// with.
        /// </summary>
        private UserInteractive PopulateUserInteractiveFromDataReader(SqlDataReader reader)
        {
            UserInteractive userInteractive = new UserInteractive();

            int ordinal = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(ordinal))
                userInteractive.ID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(ordinal))
                userInteractive.UserID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("TemplateID");
            if (!reader.IsDBNull(ordinal))
                userInteractive.TemplateID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Parameters");
            if (!reader.IsDBNull(ordinal))
                userInteractive.Parameters = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal))
                userInteractive.CreateTime = reader.GetDateTime(ordinal);
            return userInteractive;
        }
    }
}
