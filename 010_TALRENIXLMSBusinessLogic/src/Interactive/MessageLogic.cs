/*
 * Handles user messages: list and count queries, sending, and per-user read and deleted status.
 * Most queries pass straight to a static MessageDataAccess. Paged list methods store their total
 * in the instance field totalRecords, and each matching GetRowCount overload ignores its
 * parameters and returns that field. A GetRowCount call therefore gives the right total only after
 * its list call on the same instance. Read and deleted states live in per-user MessageStatus rows
 * handled by MessageStatusLogic. SendMessage writes one message per receiver, with status rows for
 * the receiver and the sender. Add, Remove and Save also write business log entries.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

using System.Web;
using Open.Security.Provider;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    using Message = TALRENIX.LMS.BusinessEntities.Interactive.Message;
    /// <summary>
    /// Holds per-instance paging state, so an instance shared by concurrent callers can return one
    /// caller's total to another.
    /// </summary>
    public class MessageLogic
    {
        //数据抽象层入口点
        private static readonly MessageDataAccess messageDal = new MessageDataAccess();

        /// <summary>
        /// 当前列表所有记录总数
        /// </summary>
        private int totalRecords;

        /// <summary>
        /// 获取消息列表
        /// </summary>
        /// <param name="senderID">发送者人ID</param>
        /// <param name="receiverID">接收人ID</param>
        /// <returns></returns>
        public List<Message> GetListBySenderIDAndReceiverID(int senderID, int receiverID, MessageDataSort messageDataSort, MessageStatusEnum messageStatusEnum)
        {
            // Passes false, so plain listing never creates read-status rows.
            return GetListBySenderIDAndReceiverID(senderID, receiverID, messageDataSort, messageStatusEnum, false);
        }

        /// <summary>
        /// 获取消息列表
        /// </summary>
        /// <param name="senderID">发送者人ID</param>
        /// <param name="receiverID">接收人ID</param>
        /// <returns></returns>
        public List<Message> GetListBySenderIDAndReceiverID(int senderID, int receiverID, MessageDataSort messageDataSort, MessageStatusEnum messageStatusEnum, bool isReadMessage)
        {
            // The list is returned as the data access layer gave it; isReadMessage only adds
            // status rows as a side effect.
            List<Message> messages = messageDal.GetListBySenderIDAndReceiverID(senderID, receiverID, messageDataSort,messageStatusEnum);
            if (isReadMessage)
            {
                List<int> readMessageIDs = new List<int>();
                foreach (Message message in messages)
                {
                    // Only messages addressed to receiverID are marked read. Example: with sender
                    // 7 and receiver 9, message 101 (7 to 9) is marked, but 102 (9 to 7) is not.
                    if (message.ReceiverID == receiverID)
                    {
                        readMessageIDs.Add(message.MessageID);
                    }
                }

                MessageStatusLogic messageStatusLogic = new MessageStatusLogic();
                // Runs once for the whole listing with every collected ID, including when none
                // matched.
                messageStatusLogic.BatchAddMessageStatus(readMessageIDs, MessageStatusEnum.Read);
            }

            return messages;
        }

        /// <summary>
        /// 获取消息列表
        /// </summary>
        /// <param name="senderID">发送者人ID</param>
        /// <param name="receiverID">接收人ID</param>
        /// <returns></returns>
        public List<Message> GetListBySenderIDAndReceiverID(int startRowIndex, int maximumRows, string sortExpression, int senderID, int receiverID, MessageDataSort messageDataSort, MessageStatusEnum messageStatusEnum)
        {
            // Stores the total in the field for the GetRowCount overload with the same parameter
            // list.
            return messageDal.GetListBySenderIDAndReceiverID(startRowIndex, maximumRows, sortExpression, senderID, receiverID, messageDataSort,messageStatusEnum, out this.totalRecords);
        }


        /// <summary>
        /// 根据查询条件取得记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, int senderID, int receiverID, MessageDataSort messageDataSort, MessageStatusEnum messageStatusEnum)
        {
            // All parameters are ignored. The value comes from the last paged call on this
            // instance, or 0 on a new instance.
            return this.totalRecords;
        }

        /// <summary>
        /// 根据用户ID和当前消息状态来获取消息总数
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="messageStatus"></param>
        /// <returns></returns>
        public int GetMessageCountByUserIDAndMessageStatus(int userID, MessageStatusEnum messageStatus, MessageTypeEnum messageType)
        {
            return messageDal.GetMessageCountByUserIDAndMessageStatus(userID, messageStatus, messageType);
        }

        /// <summary>
        /// 获取未读系统信息的数量
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public int GetSystemUnreadMessageCount(int userID)
        {
            return messageDal.GetSystemUnreadMessageCount(userID);
        }

        /// <summary>
        /// 根据接收人ID和消息类型列表检索消息
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public List<Message> GetDetailPagedListByTypes(int startRowIndex, int maximumRows, string sortExpression, int userID, List<MessageTypeEnum> types)
        {
            // Stores the total for the GetRowCount overload that takes userID and types.
            return messageDal.GetDetailPagedListByTypes(startRowIndex, maximumRows, sortExpression, userID, types, out this.totalRecords);
        }

        /// <summary>
        /// 根据查询条件取得记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, int userID, List<MessageTypeEnum> types)
        {
            return this.totalRecords;
        }
        /// <summary>
        /// 获取系统消息列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<Message> GetSystemMessagePageList(int startRowIndex, int maximumRows, int userID)
        {
            // Both system message list methods write the same field, and GetRowCount(int, int,
            // int) returns the total of whichever ran last.
            return messageDal.GetSystemMessagePageList(startRowIndex, maximumRows, userID, out this.totalRecords);
        }

        /// <summary>
        /// 获取未读系统消息列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<Message> GetUnreadSystemMessagePageList(int startRowIndex, int maximumRows, int userID)
        {
            return messageDal.GetUnreadSystemMessagePageList(startRowIndex, maximumRows, userID, out this.totalRecords);
        }

        /// <summary>
        /// 根据查询条件取得记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, int userID)
        {
            // Parameters are ignored, as in the other GetRowCount overloads.
            return this.totalRecords;
        }

        /// <summary>
        /// 根据消息ID和收件人ID获取消息详细
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="receiverID"></param>
        /// <returns></returns>
        public Message GetDetailByMessageIDReceiverID(int messageID, int receiverID)
        {
            return messageDal.GetDetailByMessageIDReceiverID(messageID, receiverID);
        }

        /// <summary>
        /// 根据组合索引全部查询
        /// </summary>
        /// <param name="startRowIndex">开始记录数，以0开始为起始数</param>
        /// <param name="maximumRows">最大记录数</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="status"></param>
        /// <param name="type"></param>
        /// <param name="senderLoginName"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public List<Message> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, MessageStatusEnum status, string type, string senderLoginName, string title, string content)
        {
            // Stores the total for the GetRowCount overload that takes the status, type and text
            // filters.
            return messageDal.GetDetailPagedList(startRowIndex, maximumRows, sortExpression, status, type, senderLoginName, title, content, out totalRecords);
        }

        /// <summary>
        /// 根据查询条件取得记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, MessageStatusEnum status, string type, string senderLoginName, string title, string content)
        {
            return totalRecords;
        }

        /// <summary>
        /// 获取未读消息数
        /// </summary>
        /// <param name="receiverID"></param>
        /// <returns></returns>
        public int GetUnreadMesCount(int receiverID)
        {
            // This local shadows the field, so counting unread messages leaves the paging total
            // untouched.
            int totalRecords = 0;
            // Asks for at most one row from position 0 with status filter 1, and uses only the out
            // total, which is what this method returns. The returned table is discarded.
            this.GetReceiveMessageListForJALLANOR(receiverID, 1, 0, 1, out totalRecords);
            return totalRecords;
        }

        /// <summary>
        /// 获得一个管理员管理下的收件箱消息列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetReceiveMessageListForJALLANOR(int receiverID, int status, int startRowIndex, int maximumRows, out int totalRecords)
        {
            // The first argument 1 selects the inbox query, where the ID is matched as receiver;
            // GetSendMessageListForJALLANOR passes 2 for the outbox.
            return messageDal.GetListForJALLANOR(1, receiverID, status, startRowIndex, maximumRows, out totalRecords);
        }

        /// <summary>
        /// 获得一个管理员下的发件箱消息列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetSendMessageListForJALLANOR(int senderID, int startRowIndex, int maximumRows, out int totalRecords)
        {
            // Selector 2 chooses the outbox query, and the status filter is fixed at 0 here.
            return messageDal.GetListForJALLANOR(2, senderID, 0, startRowIndex, maximumRows, out totalRecords);
        }

        /// <summary>
        /// 根据消息编号获取消息内容
        /// </summary>
        /// <param name="messageID"></param>
        /// <returns></returns>
        public DataTable GetMessage(int messageID)
        {
            return messageDal.GetByIDForJALLANOR(messageID);
        }

        /// <summary>
        /// 发送消息
        /// </summary>      
        public void SendMessage(int senderID, int[] receiverIDs, string title, string content)
        {
            // A single Message object is reused for all receivers: each pass sets ReceiverID and
            // adds it again as a separate record.
            Message message = new Message();
            message.SenderID = senderID;
            // Every copy gets the same send time, taken once before the loop from local time.
            message.SendTime = DateTime.Now;
            message.MessageTitle = title;
            message.MessageContent = content;
            message.MessageType = (int)MessageTypeEnum.General;
            message.Status = (short)MessageStatusEnum.Unread;
            MessageStatusLogic logic = new MessageStatusLogic();
            foreach (int receiverID in receiverIDs)
            {
                message.ReceiverID = receiverID;
                this.Add(message);
                // The status rows use the MessageID on the shared object after each Add. Example:
                // sender 2 to receivers [4, 8] writes status rows for 4 and 2, then for 8 and 2.
                // The sender gets one row per receiver. An empty array writes nothing.
                logic.Add(new MessageStatus(message.MessageID, receiverID, (byte)MessageStatusEnum.Unread));
                //发件人也添加一个状态,以让用户知道已读还是没读
                logic.Add(new MessageStatus(message.MessageID, message.SenderID, (byte)MessageStatusEnum.Unread));
            }
        }

        /// <summary>
        /// 设定消息为已读状态
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="userID"></param>
        public void SetMesState(int messageID, int userID)
        {
            // Read is the default status when none is given.
            this.SetMesState(messageID, userID, (short)MessageStatusEnum.Read);
        }

        /// <summary>
        /// 设定消息为已读或删除状态
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="userID"></param>
        public void SetMesState(int messageID, int userID, short status)
        {
            MessageStatusLogic messageStatusLogic = new MessageStatusLogic();
            // Loads this user's status row for the message, overwrites only its Status and saves
            // it, so the message row and other users' states are unchanged.
            MessageStatus messageStatus = messageStatusLogic.GetById(messageID, userID);
            messageStatus.Status = status;
            messageStatusLogic.Save(messageStatus);
        }

        /// <summary>
        /// 设定消息为删除状态
        /// </summary>
        /// <param name="messageIDs">待删除的消息编号</param>
        /// <param name="userID"></param>
        public void DelMessage(int[] messageIDs, int userID)
        {
            foreach (int messageID in messageIDs)
            {
                // Each message is updated on its own with no shared transaction, so an exception
                // stops the loop after earlier messages are already marked deleted.
                this.SetMesState(messageID, userID, (short)MessageStatusEnum.Deleted);
            }
        }

        #region Messgae数据访问

        /// <summary>
        /// 添加一个Message
        /// </summary>
        /// <param name="message"></param>
        public void Add(Message message)
        {
            // The log entry is written only after the store succeeds; if the data access call
            // throws, nothing is logged.
            messageDal.Add(message);

            //写日志
            TALRENIX.LMS.BusinessLogic.Interactive.Logging.MessageLog.WriteLog(message, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Add);
        }

        /// <summary>
        /// 根据Id删除一个Message
        /// </summary>
        /// <param name="messageID"></param>
        public void Remove(int messageID)
        {
            // Only the ID is logged, since no entity is loaded for a removal by ID.
            messageDal.Remove(messageID);

            //写日志
            TALRENIX.LMS.BusinessLogic.Interactive.Logging.MessageLog.WriteLog(messageID, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除一个Message
        /// </summary>
        /// <param name="message"></param>
        public void Remove(Message message)
        {
            // A null message throws NullReferenceException before anything is deleted.
            Remove(message.MessageID);
        }

        /// <summary>
        /// 按一批Message的ID删除多个Message
        /// </summary>
        public void Remove(List<Message> messages)
        {
            // 循环调用删除单个Message
            foreach (Message message in messages)
            {
                // Each removal writes its own log entry, and an exception stops the loop with
                // earlier messages already removed.
                Remove(message);
            }
        }

        /// <summary>
        /// 保存一个Message
        /// </summary>
        /// <param name="message"></param>
        public void Save(Message message)
        {
            // Logged as a Save after the data access call returns.
            messageDal.Save(message);

            //写日志
            TALRENIX.LMS.BusinessLogic.Interactive.Logging.MessageLog.WriteLog(message, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据Id获取Message实体
        /// </summary>
        /// <param name="messageID">数据记录编号</param>
        /// <returns>一个Message实体</returns>
        public Message GetById(int messageID)
        {
            Message message = messageDal.GetById(messageID);

            // A missing record is reported as MessageNotFoundException, so callers never receive
            // null.
            if (message == null)
            {
                throw new MessageNotFoundException(messageID);
            }

            return message;
        }

        /// <summary>
        /// 获取一个对象实体集合 
        /// </summary>
        /// <returns>Message对象集合</returns>
        public List<Message> GetAll()
        {
            return messageDal.GetAll();
        }

        /// <summary>
        /// 根据组合条件,通过数据分页方法, 检索出 Message 对象集合
        /// </summary>
        /// <returns>Message对象集合</returns>
        public List<Message> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Stores the total for the GetRowCount overload that takes the criteria string.
            return messageDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out this.totalRecords);
        }

        /// <summary>
        /// 根据查询条件取得记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Parameters are ignored; this returns the total from the last paged call on this
            // instance.
            return this.totalRecords;
        }

        #endregion
    }
}
