/*
 * Wraps stored procedures for site messages. Reads (a user's messages, one message, a user's
 * unread count, a paged list) use the LMSRead connection, and updates and deletes use LMSWrite.
 * Each method builds a fresh parameter array, assigns values by index and makes a single SqlHelper
 * call, so nothing is cached or shared between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Message
{ 
    public class WebSiteMessageDataAccess
    {
        #region Base

        public DataSet GetUserMessageByUserID(int iUserID)
        {
            string storeProcName = "Message_GetUserMessageByUserID";

            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@UserID", SqlDbType.Int)
			};

            parameters[0].Value = iUserID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storeProcName, parameters))
            {
                return ds;
            }
        }
        public DataSet GetMessageByMessageID(int iMessageID)
        {
            string storeProcName = "Message_GetMessageByMessageID";

            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@MessageID", SqlDbType.Int)
			};

            parameters[0].Value = iMessageID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storeProcName, parameters))
            {
                return ds;
            }
        }

        public void UpdateReceiveMessageViewtime(int iReceiveMessageID)
        {
            string storeProcName = "Message_UpdateReceiveMessageViewtime";

            SqlParameter[] parameters = new SqlParameter[] 
                {
                    new SqlParameter("@ReceiveMessageID",SqlDbType.Int)
                };

            parameters[0].Value = iReceiveMessageID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storeProcName, parameters);
        }
        public int GetUserUnReadMessageCount(int iUserID)
        {
            string storeProcName = "Message_GetUserUnReadMessageCount";

            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@UserID", SqlDbType.Int)
			};

            parameters[0].Value = iUserID;

            // ExecuteScalar yields the first column of the first row. The direct cast throws if
            // the procedure returns no row or a value that is not a boxed int.
            return (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, storeProcName, parameters);
        }
        #endregion
        #region 短信/邮件查收

        /// <summary>
        /// The paging values, sort expression and filters are passed through unchanged; how they
        /// are applied is up to the procedure.
        /// </summary>
        public DataSet GetMessagePagedList(int startRowIndex, int maximumRows, string sortExpression, int messageState, string title, string content, out int totalRecords)
        {
            string storeProcName = "Message_Check_GetPagedList";

            // The VarChar parameters have no declared size, so ADO.NET sizes each one from the
            // value assigned.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@StartRowIndex", SqlDbType.Int),
                new SqlParameter("@MaximumRows", SqlDbType.Int),
                new SqlParameter("@SortExpression", SqlDbType.VarChar),
                new SqlParameter("@MessageState", SqlDbType.Int),
                new SqlParameter("@Title",SqlDbType.VarChar),
                new SqlParameter("@Content",SqlDbType.VarChar),
                new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
            };
            parameters[0].Value = startRowIndex;
            parameters[1].Value = maximumRows;
            parameters[2].Value = sortExpression;
            parameters[3].Value = messageState;
            parameters[4].Value = title;
            parameters[5].Value = content;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storeProcName, parameters))
            {
                // The return-value parameter is filled only after the procedure finishes.
                // totalRecords therefore holds the procedure's RETURN value, not the number of
                // rows in ds, and the cast throws if that value is absent.
                totalRecords = (int)parameters[6].Value;
                return ds;
            }
        }

        public void UpdateMessageStateByMessageIDs(int messageState, string messageList)
        {
            string storeProcName = "Message_Check_UpdateStateByMessageList";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@MessageState",SqlDbType.Int),
                new SqlParameter("@MessageList",SqlDbType.VarChar)
            };

            parameters[0].Value = messageState;
            // The whole list goes to the procedure as a single string; how it is split is decided
            // there.
            parameters[1].Value = messageList;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storeProcName, parameters);
        }

        public void DeleteMessageByCondition(string title, string content)
        {
            string storeProcName = "Message_Check_DeleteByCondition";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@Title",SqlDbType.VarChar),
                new SqlParameter("@Content",SqlDbType.VarChar)
            };

            // A null title or content is not converted to DBNull, so ADO.NET treats that parameter
            // as not supplied.
            parameters[0].Value = title;
            parameters[1].Value = content;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storeProcName, parameters);
        }
        #endregion
    }
}
