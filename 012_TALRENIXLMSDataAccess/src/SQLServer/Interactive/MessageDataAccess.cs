/*
 * Reads and writes message records through SQL Server stored procedures, using the read connection
 * string for queries and the write connection string for inserts, updates and deletes. Every call
 * follows the same order: fetch a parameter array from SqlHelperParameterCache, build and cache it
 * on the first use, fill the values by position, run the procedure, and then read any output or
 * return value. Paged and filtered queries build a criteria object, turn it into a string with
 * ToCriteria and pass it to the string-based GetDetailPagedList. Rows become Message objects
 * through PopulateMessageFromDataReader, and PopulateMessageDetailFromDataReader fills the status,
 * nickname and login-name fields when the result set has those columns.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess;

#endregion



namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    // the namespace TALRENIX.LMS.DataAccess.SQLServer.Message would hide the entity
    using Message = TALRENIX.LMS.BusinessEntities.Interactive.Message;
    /// <summary>
    /// 消息(MessageDataAccess)类.
    /// </summary>
    public class MessageDataAccess
    {
        #region 查询列表

        /// <summary>
        /// 根据 SenderID ＆ ReceiverID 查询Message表数据
        /// </summary>
        /// <param name="senderID">发送者ID</param>
        /// <param name="receiverID">接受者ID</param>
        /// <param name="messageDataSort">消息来源</param>
        /// <param name="messageStatusEnum">消息状态</param>
        /// <returns></returns>
        public List<Message> GetListBySenderIDAndReceiverID(
            int senderID,
            int receiverID,
            MessageDataSort messageDataSort,
            MessageStatusEnum messageStatusEnum)
        {
            // Builds the sender/receiver filter and sends it through the string-criteria
            // GetDetailPagedList, so the rows also get the status and nickname fields.
            MessageCriteria criteria = new MessageCriteria();
            criteria.SenderID = senderID;
            criteria.ReceiverID = receiverID;
            criteria.MessageDataSort = messageDataSort;
            criteria.MessageStatusEnum = messageStatusEnum;

            // The page is fixed at start index 0 with a size of 9999, sorted by SendTime newest
            // first. The total count the procedure reports goes into this local and is then thrown
            // away, because callers of this overload only get the list.
            int totalRecords = 0;
            return GetDetailPagedList(0, 9999, " SendTime DESC", criteria.ToCriteria(), out totalRecords);
        }


        /// <summary>
        /// 分页查询Message表数据
        /// </summary>
        /// <param name="startRowIndex">起始行索引</param>
        /// <param name="maximumRows">显示的最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <returns>查询到的数据列表</returns>
        public List<Message> GetListBySenderIDAndReceiverID(
            int startRowIndex,
            int maximumRows,
            string sortExpression,
            int senderID,
            int receiverID,
            MessageDataSort messageDataSort,
            MessageStatusEnum messageStatusEnum,
            out int totalrecords)
        {
            // Uses the same four filter fields as the unpaged overload, but the caller supplies
            // the page window and sort order and gets the total row count back.
            MessageCriteria criteria = new MessageCriteria();
            criteria.SenderID = senderID;
            criteria.ReceiverID = receiverID;
            criteria.MessageDataSort = messageDataSort;
            criteria.MessageStatusEnum = messageStatusEnum;



            // The sort expression is passed through unchanged, so it has to be text the procedure
            // accepts, such as " SendTime DESC" in the overload above.
            return GetDetailPagedList(startRowIndex, maximumRows, sortExpression, criteria.ToCriteria(), out totalrecords);
        }


        /// <summary>
        /// 查询Message表数据
        /// </summary>
        /// <returns>查询到的数据列表</returns>
        public DataTable GetListForJALLANOR(int type, int userid, int status, int startRowIndex, int maximumRows, out int totalRecords)
        {
            // Returns the raw first result table rather than Message objects, so callers read the
            // columns by name themselves.
            string spName = "dbo.Pr_FI_Message_GetListForJALLANOR";
            // The cache is keyed by connection string and procedure name. A null result means this
            // pair has not been cached yet.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            // The array is built and cached only on the first call. Later calls reuse that layout,
            // so the order of entries here must keep matching the indexes used below.
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@Type", SqlDbType.Int),
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@Status", SqlDbType.Int),
                    new SqlParameter("@StartRowIndex",SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                // The array is stored under the read connection string, which is the same key used
                // for the lookup above, so later calls find it.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            // Values are assigned by index, in array order: 0 Type, 1 UserID, 2 Status, 3
            // StartRowIndex, 4 MaximumRows. Index 5 is the return value.
            parameterValues[0].Value = type;
            parameterValues[1].Value = userid;
            parameterValues[2].Value = status;
            parameterValues[3].Value = startRowIndex;
            parameterValues[4].Value = maximumRows;

            // ExecuteDataset reads every result set into a DataSet. Only Tables[0] is kept, so any
            // further result sets the procedure returns are dropped.
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure,
                spName, parameterValues).Tables[0];
            // The procedure's RETURN value is read as the total record count. The cast to int
            // assumes the procedure always returns one.
            totalRecords = (int)parameterValues[5].Value;

            return dt;
        }

        /// <summary>
        /// 根据编号查询Message表数据
        /// </summary>
        /// <returns>查询到的数据列表</returns>
        public DataTable GetByIDForJALLANOR(int messageID)
        {
            // Uses a single-parameter procedure that has no return-value slot, so there is no
            // count to read afterwards.
            string spName = "dbo.Pr_FI_Message_GetByIDForJALLANOR";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@messageID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            // The cached array has exactly one entry, "@messageID", so index 0 is the only slot to
            // fill.
            parameterValues[0].Value = messageID;

            // The first table comes back as is. If no message matches, the table will hold zero
            // rows rather than being null.
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure,
                spName, parameterValues).Tables[0];

            return dt;
        }

        /// <summary>
        /// 分页查询Message表数据
        /// </summary>
        /// <param name="startRowIndex">起始行索引</param>
        /// <param name="maximumRows">显示的最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <returns>查询到的数据列表</returns>
        public List<Message> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The main paged query, used by every criteria-building overload in this class. Each
            // row is read into a Message along with its detail fields, so the procedure's result
            // set must include the Status, SenderNickName and ReceiverNickName columns.
            List<Message> resultList = new List<Message>();
            string spName = "dbo.Pr_FI_Message_GetDetailPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                // Layout: 0 StartRowIndex, 1 MaximumRows, 2 SortExpression, 3 Criteria, and 4 the
                // RETURN value, which carries the total row count.
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex",SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            // Both the sort expression and the criteria string travel as VarChar text, and the
            // procedure uses them to order and filter the rows.
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;

            // For each row, the base fields are filled first, then the detail fields are added to
            // the same object. Both steps read columns from the current row, so they must run
            // before the next Read call.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterValues))
            {
                while (reader.Read())
                {
                    Message message = PopulateMessageFromDataReader(reader);
                    PopulateMessageDetailFromDataReader(reader, message);
                    resultList.Add(message);
                }
            }
            // Read after the using block, because SQL Server delivers output and return values
            // only once the data reader has been closed. Reading it inside the loop would give no
            // value.
            totalRecords = (int)parameterValues[4].Value;

            return resultList;
        }

        /// <summary>
        /// 得到当前用户未读消息数
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="messageStatus"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public int GetMessageCountByUserIDAndMessageStatus(
            int userID,
            MessageStatusEnum messageStatus,
            MessageTypeEnum messageType)
        {
            // Counts the user's messages of one type and one status. The count comes back as the
            // procedure's RETURN value, not as a result set.
            string spName = "dbo.Pr_FI_Message_GetUnreadMessageCount";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@UserID",SqlDbType.Int),
                    new SqlParameter("@MessageType",SqlDbType.Int),
                    new SqlParameter("@Status",SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = userID;
            // Enums are sent as their underlying int values. For example, a status enum member
            // with the value 0 becomes @Status = 0.
            parameterValues[1].Value = (int)messageType;
            parameterValues[2].Value = (int)messageStatus;

            // ExecuteNonQuery is enough because only the return value matters. The parameter array
            // is cached under the read connection string, while the command itself runs on the
            // write connection.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterValues);
            // Index 3 is the ReturnValue parameter that the procedure filled in.
            return (int)parameterValues[3].Value;

        }

        /// <summary>
        /// 得到当前用户未读系统消息数
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public int GetSystemUnreadMessageCount(int userID)
        {
            // Counts a user's unread system messages with a procedure that takes only the user ID.
            // As in the method above, the count is the RETURN value.
            string spName = "dbo.Pr_FI_Message_GetSysMessageUnreadCount";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@UserID",SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = userID;

            // Runs on the write connection string, even though the parameter set is looked up and
            // cached under the read connection string.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterValues);

            // Index 1 is the only other slot in this two-entry array, after @UserID at index 0.
            return (int)parameterValues[1].Value;

        }

        /// <summary>
        /// 查询信息列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="userID"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public List<Message> GetDetailPagedListByTypes(
            int startRowIndex,
            int maximumRows,
            string sortExpression,
            int userID,
            List<MessageTypeEnum> types,
            out int totalrecords)
        {
            // Always filters on the ToMessageBox source with the user as receiver, then adds the
            // list of message types. How the list is turned into the filter text is left to
            // MessageCriteria.ToCriteria.
            MessageCriteria criteria = new MessageCriteria();
            criteria.MessageDataSort = MessageDataSort.ToMessageBox;
            criteria.ReceiverID = userID;
            criteria.MessageTypeEnums = types;

            // The list goes through the string-criteria GetDetailPagedList, so the same rules
            // about detail columns and reading the count after closing the reader apply.
            return GetDetailPagedList(startRowIndex, maximumRows, sortExpression, criteria.ToCriteria(), out totalrecords);
        }

        /// <summary>
        /// 获取系统消息
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="userID"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<Message> GetSystemMessagePageList(int startRowIndex, int maximumRows, int userID, out int totalRecords)
        {
            // Pages through a user's system messages with a dedicated procedure instead of a
            // criteria string. The parameter order is StartRowIndex, MaximumRows, UserID, then the
            // return value.
            List<Message> resultList = new List<Message>();
            string spName = "dbo.Pr_FI_Message_GetSystemMessagePageList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex",SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = userID;

            // Each row gets both the base and the detail fields, so this procedure's result set
            // must also have the Status and nickname columns.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterValues))
            {
                while (reader.Read())
                {
                    Message message = PopulateMessageFromDataReader(reader);
                    PopulateMessageDetailFromDataReader(reader, message);
                    resultList.Add(message);
                }
            }
            // The total count comes from the return value at index 3 and can be read only after
            // the reader has been disposed.
            totalRecords = (int)parameterValues[3].Value;

            return resultList;
        }



        /// <summary>
        /// 填充详细信息
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="message"></param>
        private void PopulateMessageDetailFromDataReader(SqlDataReader reader, Message message)
        {
            // GetOrdinal throws IndexOutOfRangeException when a column is missing, so Status,
            // SenderNickName and ReceiverNickName must be in every result set passed here. The
            // login-name columns below are treated as optional instead.
            int statusOrdinal = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(statusOrdinal))
            {
                // Convert.ToInt16 accepts any numeric column type. For example, a tinyint value of
                // 3 becomes short 3, while a value above 32767 would throw OverflowException.
                message.Status = Convert.ToInt16(reader.GetValue(statusOrdinal));
            }

            int senderNickNameOrdinal = reader.GetOrdinal("SenderNickName");
            if (!reader.IsDBNull(senderNickNameOrdinal))
            {
                message.SenderNickName = reader.GetString(senderNickNameOrdinal);
            }

            int receiverNickNameOrdinal = reader.GetOrdinal("ReceiverNickName");
            if (!reader.IsDBNull(receiverNickNameOrdinal))
            {
                message.ReceiverNickName = reader.GetString(receiverNickNameOrdinal);
            }

            // This try/catch makes the SenderLoginName column optional. If the column is absent,
            // GetOrdinal throws and the property is set to an empty string. If the column is
            // present but NULL, the property keeps its existing value.
            try
            {
                int senderLoginNameOrdinal = reader.GetOrdinal("SenderLoginName");
                if (!reader.IsDBNull(senderLoginNameOrdinal))
                {
                    message.SenderLoginName = reader.GetString(senderLoginNameOrdinal);
                }
            }
            catch
            {
                // The catch has no exception type, so any failure in the block, including
                // GetString on a non-string column, also ends up with an empty string here.
                message.SenderLoginName = "";
            }

            try
            {
                // Works the same way as the sender block: a missing column leads to an empty
                // string, and a NULL value leaves the property as it was.
                int receiverLoginNameOrdinal = reader.GetOrdinal("ReceiverLoginName");
                if (!reader.IsDBNull(receiverLoginNameOrdinal))
                {
                    message.ReceiverLoginName = reader.GetString(receiverLoginNameOrdinal);
                }
            }
            catch
            {
                message.ReceiverLoginName = "";
            }

        }


        /// <summary>
        /// 查询消息详细信息
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="receiverID"></param>
        /// <returns></returns>
        public Message GetDetailByMessageIDReceiverID(int messageID, int receiverID)
        {
            // Stays null when no row matches the message ID and receiver ID pair, so callers must
            // check for null.
            Message resultMessage = null;
            string spName = "dbo.Pr_FI_Message_GetDetailByMessageIDReceiverID";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@MessageID",SqlDbType.Int),
                    new SqlParameter("@ReceiverID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = messageID;
            parameterValues[1].Value = receiverID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is read. Any further rows the procedure returns are ignored.
                if (reader.Read())
                {
                    resultMessage = PopulateMessageFromDataReader(reader);
                    PopulateMessageDetailFromDataReader(reader, resultMessage);
                }
            }

            return resultMessage;
        }


        /// <summary>
        /// 获取用户待阅读的系统消息
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="userID"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<Message> GetUnreadSystemMessagePageList(int startRowIndex, int maximumRows, int userID, out int totalRecords)
        {
            // Same shape as GetSystemMessagePageList, but calls the procedure for unread system
            // messages. Both parameter arrays have their own cache entries because the procedure
            // names differ.
            List<Message> resultList = new List<Message>();
            string spName = "dbo.Pr_FI_Message_GetUnreadSystemMessagePageList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex",SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = userID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterValues))
            {
                while (reader.Read())
                {
                    Message message = PopulateMessageFromDataReader(reader);
                    PopulateMessageDetailFromDataReader(reader, message);
                    resultList.Add(message);
                }
            }
            // The total of unread system messages is read from the return value after the reader
            // has been disposed.
            totalRecords = (int)parameterValues[3].Value;

            return resultList;
        }

        /// <summary>
        /// 后台获取信箱列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="status"></param>
        /// <param name="type"></param>
        /// <param name="senderLoginName"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="totalrecords"></param>
        /// <returns></returns>
        public List<Message> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression,
            MessageStatusEnum status,
            string type,
            string senderLoginName,
            string title,
            string content,
            out int totalrecords)
        {
            // Builds the management-side filter from status, type, sender login name, title and
            // content. How empty or null strings affect the filter depends on
            // MessageManageCriteria.ToCriteria.
            MessageManageCriteria criteria = new MessageManageCriteria();
            criteria.Status = status;
            criteria.Type = type;
            criteria.SenderLoginName = senderLoginName;
            criteria.Title = title;
            criteria.Content = content;

            // ToCriteria returns a string here, so this call goes to the string-criteria overload
            // and not back into this method.
            return GetDetailPagedList(startRowIndex, maximumRows, sortExpression, criteria.ToCriteria(), out totalrecords);
        }

        #endregion

        #region 增删改


        /// <summary>
        /// 向Message表插入一条数据
        /// </summary>
        /// <param name="message">Message实例</param>
        public void Add(Message message)
        {
            // Inserts one message and writes the new identity back into message.MessageID, so the
            // same object can be used as a saved record afterwards.
            string spName = "dbo.Pr_FI_Message_Insert";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            if (parameterValues == null)
            {
                // @MessageID is declared as an Output parameter and comes first. That is why the
                // input values start at index 1.
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@MessageID", SqlDbType.Int,4, ParameterDirection.Output,
                        false, 0, 0, String.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@SenderID", SqlDbType.Int),
                    new SqlParameter("@ReceiverID", SqlDbType.Int),
                    new SqlParameter("@MessageType", SqlDbType.Int),
                    new SqlParameter("@MessageTitle", SqlDbType.NVarChar, 100),
                    new SqlParameter("@MessageContent", SqlDbType.NText),
                    new SqlParameter("@SendTime", SqlDbType.DateTime),
                    new SqlParameter("@ExpireTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, parameterValues);
            }

            // MessageType is sent as is. On the read side it is loaded with GetInt32, so it is
            // expected to hold an int.
            parameterValues[1].Value = message.SenderID;
            parameterValues[2].Value = message.ReceiverID;
            parameterValues[3].Value = message.MessageType;
            // A null title or content is sent as DBNull.Value, so the column is stored as SQL
            // NULL.
            if (message.MessageTitle != null)
            {
                parameterValues[4].Value = message.MessageTitle;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }
            if (message.MessageContent != null)
            {
                parameterValues[5].Value = message.MessageContent;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            }
            // DateTime.MinValue counts as "not set". It is mapped to NULL, partly because year 1
            // is below the lowest value SqlDbType.DateTime can hold (the year 1753).
            if (message.SendTime != DateTime.MinValue)
            {
                parameterValues[6].Value = message.SendTime;
            }
            else
            {
                parameterValues[6].Value = DBNull.Value ;
            }
            // An unset expiry is not stored as NULL here. It is replaced with DateTime.MaxValue
            // (the end of year 9999), which is within the DateTime range, so new messages always
            // get a concrete expiry value.
            if (message.ExpireTime != DateTime.MinValue)
            {
                parameterValues[7].Value = message.ExpireTime;
            }
            else
            {
                parameterValues[7].Value = DateTime.MaxValue;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterValues);
            // The output value is read after execution. The cast to int needs the procedure to set
            // @MessageID to a non-NULL value.
            message.MessageID = (int)parameterValues[0].Value;

        }


        /// <summary>
        /// 删除Message表中指定编号的数据
        /// </summary>
        /// <param name="messageID">标识列编号</param>
        public void Remove(int messageID)
        {
            // Deletes by primary key only. Which related rows are affected, if any, is up to the
            // procedure.
            string spName = "dbo.Pr_FI_Message_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@MessageID", SqlDbType.Int)
                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = messageID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterValues);
        }


        /// <summary>
        /// 修改Message表中指定编号的数据
        /// </summary>
        /// <param name="message">对应Messages表中的字段</param>
        public void Save(Message message)
        {
            // Updates every column from the given object, so fields left unset on the object are
            // written as NULL rather than left unchanged.
            string spName = "dbo.Pr_FI_Message_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@MessageID", SqlDbType.Int),
                    new SqlParameter("@SenderID", SqlDbType.Int),
                    new SqlParameter("@ReceiverID", SqlDbType.Int),
                    new SqlParameter("@MessageType", SqlDbType.Int),
                    new SqlParameter("@MessageTitle", SqlDbType.NVarChar, 100),
                    new SqlParameter("@MessageContent", SqlDbType.NText),
                    new SqlParameter("@SendTime", SqlDbType.DateTime),
                    new SqlParameter("@ExpireTime", SqlDbType.DateTime    )};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, parameterValues);
            }

            // MessageID is an input here, at index 0, and it selects which row is updated.
            parameterValues[0].Value = message.MessageID;
            parameterValues[1].Value = message.SenderID;
            parameterValues[2].Value = message.ReceiverID;
            parameterValues[3].Value = message.MessageType;
            if (message.MessageTitle != null)
            {
                parameterValues[4].Value = message.MessageTitle;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }
            if (message.MessageContent != null)
            {
                parameterValues[5].Value = message.MessageContent;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            }
            if (message.SendTime != DateTime.MinValue)
            {
                parameterValues[6].Value = message.SendTime;
            }
            else
            {
                parameterValues[6].Value = DBNull.Value;
            }
            // Unlike Add, an unset expiry is sent as NULL rather than DateTime.MaxValue, so saving
            // a message whose ExpireTime was never set clears the stored expiry.
            if (message.ExpireTime != DateTime.MinValue)
            {
                parameterValues[7].Value = message.ExpireTime;
            }
            else
            {
                parameterValues[7].Value = DBNull.Value;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterValues);
        }

        #endregion


        #region 实体转换


        /// <summary>
        /// 根据编号查询Message表数据
        /// </summary>
        /// <param name="messageID">标识列编号</param>
        /// <returns>查询得到的Message实例</returns>
        public Message GetById(int messageID)
        {
            // Loads one message by primary key with base and detail fields, and returns null when
            // no row comes back.
            Message resultMessage = null;
            string spName = "dbo.Pr_FI_Message_GetByPk";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { 
                    new SqlParameter("@MessageID", SqlDbType.Int)
                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = messageID;

            using (SqlDataReader reader =
                SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterValues))
            {
                // This procedure's result set must include the detail columns Status,
                // SenderNickName and ReceiverNickName, because the detail step needs them.
                if (reader.Read())
                {
                    resultMessage = PopulateMessageFromDataReader(reader);
                    PopulateMessageDetailFromDataReader(reader, resultMessage);
                }
            }

            return resultMessage;
        }


        /// <summary>
        /// 得到所有数据
        /// </summary>
        /// <returns></returns>
        public List<Message> GetAll()
        {
            // Passes null for the parameter array because the procedure takes no parameters.
            // Everything it returns is loaded into memory as one list.
            string spName = "dbo.Pr_FI_Message_GetAll";
            List<Message> results = new List<Message>();

            using (SqlDataReader reader =
                SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, null))
            {
                while (reader.Read())
                {
                    // Only the base fields are filled. Status, the nicknames and the login names
                    // keep their default values on these objects.
                    results.Add(PopulateMessageFromDataReader(reader));
                }
            }
            return results;

        }


        /// <summary>
        /// 分页查询Message表数据
        /// </summary>
        /// <param name="startRowIndex">起始行索引</param>
        /// <param name="maximumRows">显示的最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <returns>查询到的数据列表</returns>
        public List<Message> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // Same paging parameters as GetDetailPagedList but a different procedure, and each row
            // gets only the base fields, so the result set doesn't need the detail columns.
            List<Message> resultList = new List<Message>();
            string spName = "dbo.Pr_FI_Message_GetPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex",SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterValues))
            {
                while (reader.Read())
                {
                    resultList.Add(PopulateMessageFromDataReader(reader));
                }
            }
            // As with the other paged reads, the total count is available only after the reader
            // has been closed by the using block.
            totalRecords = (int)parameterValues[4].Value;

            return resultList;
        }


        /// <summary>
        /// 将IDataReader对应的Message
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>Message实例</returns>
        private Message PopulateMessageFromDataReader(SqlDataReader reader)
        {
            // Maps the eight core columns onto a new Message. Every one of these columns must be
            // present, because GetOrdinal throws if a name is missing.
            Message message = new Message();
            int messageIDOrdinal = reader.GetOrdinal("MessageID");
            // A NULL column leaves the property at the default value set by the Message
            // constructor, such as 0 for IDs or DateTime.MinValue for the times. That matches the
            // "unset" checks Add and Save make when writing.
            if (!reader.IsDBNull(messageIDOrdinal))
            {
                message.MessageID = reader.GetInt32(messageIDOrdinal);
            }

            int senderIDOrdinal = reader.GetOrdinal("SenderID");
            if (!reader.IsDBNull(senderIDOrdinal))
            {
                message.SenderID = reader.GetInt32(senderIDOrdinal);
            }

            int receiverIDOrdinal = reader.GetOrdinal("ReceiverID");
            if (!reader.IsDBNull(receiverIDOrdinal))
            {
                message.ReceiverID = reader.GetInt32(receiverIDOrdinal);
            }

            int messageTypeOrdinal = reader.GetOrdinal("MessageType");
            if (!reader.IsDBNull(messageTypeOrdinal))
            {
                message.MessageType = reader.GetInt32(messageTypeOrdinal);
            }

            int messageTitleOrdinal = reader.GetOrdinal("MessageTitle");
            if (!reader.IsDBNull(messageTitleOrdinal))
            {
                message.MessageTitle = reader.GetString(messageTitleOrdinal);
            }

            int messageContentOrdinal = reader.GetOrdinal("MessageContent");
            if (!reader.IsDBNull(messageContentOrdinal))
            {
                message.MessageContent = reader.GetString(messageContentOrdinal);
            }

            int sendTimeOrdinal = reader.GetOrdinal("SendTime");
            if (!reader.IsDBNull(sendTimeOrdinal))
            {
                // GetDateTime needs the column to be a date/time type. The value is copied exactly
                // as stored, with no time-zone conversion.
                message.SendTime = (DateTime)reader.GetDateTime(sendTimeOrdinal);
            }

            int expireTimeOrdinal = reader.GetOrdinal("ExpireTime");
            if (!reader.IsDBNull(expireTimeOrdinal))
            {
                message.ExpireTime = (DateTime)reader.GetDateTime(expireTimeOrdinal);
            }

            return message;
        }

        #endregion
    }
}
