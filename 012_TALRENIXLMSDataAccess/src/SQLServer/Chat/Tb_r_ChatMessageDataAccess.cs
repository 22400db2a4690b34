using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.DataAccess.SQLServer.Chat
{
    /// <summary>
    /// SQL Server access to chat message rows through stored procedures, with writes on LMSWrite
    /// and reads on LMSRead.
    /// </summary>
    public class Tb_r_ChatMessageDataAccess
    {
        /// <summary>
        /// Inserts one row via Pr_tb_r_ChatMessage_Insert; all three entity values are passed,
        /// including ChatMessageID.
        /// </summary>
        public void Add(TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage tb_r_ChatMessage)
        {
            const string sql = "dbo.Pr_tb_r_ChatMessage_Insert";

            // Get a cached parameter set
            System.Data.SqlClient.SqlParameter[] sqlParameters = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, sql);

            // If the paramters weren't cached in a previous execution, create them now
            // and then cache them so they only need to be created once
            if (sqlParameters == null)
            {
                // Parameter order here must match the index assignments below, since values are
                // set by position, not by name.
                sqlParameters = new System.Data.SqlClient.SqlParameter[]{
				                                                            new System.Data.SqlClient.SqlParameter("@ChatMessageID", System.Data.SqlDbType.Int),
				                                                            new System.Data.SqlClient.SqlParameter("@MessageID", System.Data.SqlDbType.BigInt),
				                                                            new System.Data.SqlClient.SqlParameter("@ChatPlanID", System.Data.SqlDbType.Int)};
                // Cached per connection string and procedure name, so changing the parameter list
                // needs the cache key or the read-side array to stay consistent.
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, sql, sqlParameters);
            }

            // populate all the paramters's values since
            // parameters come from a cache they will have no values, so we assign them
            sqlParameters[0].Value = tb_r_ChatMessage.ChatMessageID;
            sqlParameters[1].Value = tb_r_ChatMessage.MessageID;
            sqlParameters[2].Value = tb_r_ChatMessage.ChatPlanID;

            // execute the sql
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, System.Data.CommandType.StoredProcedure, sql, sqlParameters);
        }

        /// <summary>
        /// Deletes by ChatMessageID through Pr_tb_r_ChatMessage_Delete.
        /// </summary>
        public void Remove(int chatMessageID)
        {
            const string sql = "dbo.Pr_tb_r_ChatMessage_Delete";

            // Get a cached parameter set
            System.Data.SqlClient.SqlParameter[] sqlParameters = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, sql);

            // If the paramters weren't cached in a previous execution, create them now
            // and then cache them so they only need to be created once
            if (sqlParameters == null)
            {
                sqlParameters = new System.Data.SqlClient.SqlParameter[]{
				                                                            new System.Data.SqlClient.SqlParameter("@ChatMessageID", System.Data.SqlDbType.Int)};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, sql, sqlParameters);
            }

            // populate all the paramters's values since
            // parameters come from a cache they will have no values, so we assign them
            sqlParameters[0].Value = chatMessageID;

            // execute the sql
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, System.Data.CommandType.StoredProcedure, sql, sqlParameters);
        }

        /// <summary>
        /// Updates the row identified by ChatMessageID with the entity's other values.
        /// </summary>
        public void Save(TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage tb_r_ChatMessage)
        {
            const string sql = "dbo.Pr_tb_r_ChatMessage_Update";

            // Get a cached parameter set
            System.Data.SqlClient.SqlParameter[] sqlParameters = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, sql);

            // If the paramters weren't cached in a previous execution, create them now
            // and then cache them so they only need to be created once
            if (sqlParameters == null)
            {
                sqlParameters = new System.Data.SqlClient.SqlParameter[]{
				                                                            new System.Data.SqlClient.SqlParameter("@ChatMessageID", System.Data.SqlDbType.Int),
				                                                            new System.Data.SqlClient.SqlParameter("@MessageID", System.Data.SqlDbType.BigInt),
				                                                            new System.Data.SqlClient.SqlParameter("@ChatPlanID", System.Data.SqlDbType.Int)};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, sql, sqlParameters);
            }

            // populate all the paramters's values since
            // parameters come from a cache they will have no values, so we assign them
            sqlParameters[0].Value = tb_r_ChatMessage.ChatMessageID;
            sqlParameters[1].Value = tb_r_ChatMessage.MessageID;
            sqlParameters[2].Value = tb_r_ChatMessage.ChatPlanID;

            // execute the sql
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(TALRENIX.LMS.DataAccess.ConnectionString.LMSWrite, System.Data.CommandType.StoredProcedure, sql, sqlParameters);
        }

        /// <summary>
        /// Returns null when no row matches the given ID.
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage GetById(int chatMessageID)
        {
            TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage tb_r_ChatMessage = null;

            const string sql = "dbo.Pr_tb_r_ChatMessage_GetByPK";

            // Get a cached parameter set
            System.Data.SqlClient.SqlParameter[] sqlParameters = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, sql);

            // If the paramters weren't cached in a previous execution, create them now
            // and then cache them so they only need to be created once
            if (sqlParameters == null)
            {
                sqlParameters = new System.Data.SqlClient.SqlParameter[]{
				                                                            new System.Data.SqlClient.SqlParameter("@ChatMessageID", System.Data.SqlDbType.Int)};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, sql, sqlParameters);
            }

            // populate all the paramters's values since
            // parameters come from a cache they will have no values, so we assign them
            sqlParameters[0].Value = chatMessageID;

            // execute the sql
            using (System.Data.SqlClient.SqlDataReader reader = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, System.Data.CommandType.StoredProcedure, sql, sqlParameters))
            {
                if (reader.Read())
                {
                    tb_r_ChatMessage = PopulateTb_r_ChatMessageFromDataReader(reader);
                }
            }

            return tb_r_ChatMessage;
        }

        /// <summary>
        /// Returns an empty list, never null, when the table has no rows.
        /// </summary>
        public System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage> GetAll()
        {
            const string sql = "dbo.Pr_tb_r_ChatMessage_GetAll";
            System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage> collection = new System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage>();

            // Passing null parameters is required because Pr_tb_r_ChatMessage_GetAll takes none.
            using (System.Data.SqlClient.SqlDataReader reader = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, System.Data.CommandType.StoredProcedure, sql, null))
            {
                while (reader.Read())
                {
                    collection.Add(PopulateTb_r_ChatMessageFromDataReader(reader));
                }
            }

            return collection;
        }

        /// <summary>
        /// Pages via the stored procedure; sortExpression and criteria are passed as text for the
        /// procedure to apply.
        /// </summary>
        public System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage> collection = new System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage>();

            const string sql = "dbo.Pr_tb_r_ChatMessage_GetPagedList";

            // Get a cached parameter set
            System.Data.SqlClient.SqlParameter[] sqlParameters = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, sql);

            // If the paramters weren't cached in a previous execution, create them now
            // and then cache them so they only need to be created once
            if (sqlParameters == null)
            {
                // The fifth entry is the procedure's return value, which carries the total record
                // count; it must stay at index 4.
                sqlParameters = new System.Data.SqlClient.SqlParameter[]{
				                                                            new System.Data.SqlClient.SqlParameter("@StartRowIndex", System.Data.SqlDbType.Int),
				                                                            new System.Data.SqlClient.SqlParameter("@MaximumRows", System.Data.SqlDbType.Int),
				                                                            new System.Data.SqlClient.SqlParameter("@SortExpression", System.Data.SqlDbType.VarChar),
				                                                            new System.Data.SqlClient.SqlParameter("@Criteria", System.Data.SqlDbType.VarChar),
				                                                            new System.Data.SqlClient.SqlParameter("@ReturnValue", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, String.Empty, System.Data.DataRowVersion.Default, null)};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, sql, sqlParameters);
            }

            // populate all the paramters's values since
            // parameters come from a cache they will have no values, so we assign them
            sqlParameters[0].Value = startRowIndex;
            sqlParameters[1].Value = maximumRows;
            sqlParameters[2].Value = sortExpression;
            sqlParameters[3].Value = criteria;

            // execute the sql
            using (System.Data.SqlClient.SqlDataReader reader = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(TALRENIX.LMS.DataAccess.ConnectionString.LMSRead, System.Data.CommandType.StoredProcedure, sql, sqlParameters))
            {
                while (reader.Read())
                {
                    collection.Add(PopulateTb_r_ChatMessageFromDataReader(reader));
                }
            }

            // Read only after the reader is disposed, because SQL Server return values are not
            // available until the result set is fully consumed and closed. A null return would
            // make the cast throw.
            totalRecords = (int)sqlParameters[4].Value;

            return collection;
        }

        /// <summary>
        /// Maps one row by column name; a NULL column leaves the entity's default value in place
        /// rather than failing.
        /// </summary>
        private TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage PopulateTb_r_ChatMessageFromDataReader(System.Data.SqlClient.SqlDataReader reader)
        {
            TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage item = new TALRENIX.LMS.BusinessEntities.Chat.Tb_r_ChatMessage();

            int indexChatMessageID = reader.GetOrdinal("ChatMessageID");
            if (!reader.IsDBNull(indexChatMessageID))
            {
                item.ChatMessageID = reader.GetInt32(indexChatMessageID);
            }

            int indexMessageID = reader.GetOrdinal("MessageID");
            if (!reader.IsDBNull(indexMessageID))
            {
                // MessageID is read as 64-bit to match its BigInt parameter type.
                item.MessageID = reader.GetInt64(indexMessageID);
            }

            int indexChatPlanID = reader.GetOrdinal("ChatPlanID");
            if (!reader.IsDBNull(indexChatPlanID))
            {
                item.ChatPlanID = reader.GetInt32(indexChatPlanID);
            }

            return item;
        }
    }
}
