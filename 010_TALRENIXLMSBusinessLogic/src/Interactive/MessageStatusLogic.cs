/*
 * Business layer for per-user message status records, such as read, unread or deleted, which are
 * keyed by message ID together with user ID. Single adds and saves forward to a shared data access
 * object. The batch method sends many message IDs in one call as a comma-separated string. GetById
 * raises a not-found exception naming both key parts instead of returning null.
 */
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 消息状态（每条消息对每个用户的已读、未读、删除状态）业务逻辑类
    /// </summary>
    public class MessageStatusLogic
    {
        /// <summary>
        /// Static, so every instance shares the one data access object.
        /// </summary>
        private static readonly MessageStatusDataAccess messageStatusDal = new MessageStatusDataAccess();

        /// <summary>
        /// 添加消息状态
        /// </summary>
        /// <param name="messageStatus">消息状态实体</param>
        public void Add(MessageStatus messageStatus)
        {
            messageStatusDal.Add(messageStatus);
        }

        /// <summary>
        /// 保存消息状态
        /// </summary>
        /// <param name="messageStatus">消息状态实体</param>
        public void Save(MessageStatus messageStatus)
        {
            messageStatusDal.Save(messageStatus);
        }

        /// <summary>
        /// 批量设置消息状态
        /// </summary>
        /// <param name="messageIDs">消息ID列表</param>
        /// <param name="messageStatusEnum">消息状态</param>
        public void BatchAddMessageStatus(List<int> messageIDs, MessageStatusEnum messageStatusEnum)
        {
            // The IDs are joined with commas and no spaces: [3, 7, 9] becomes "3,7,9", and an
            // empty list becomes an empty string. The data layer receives this string together
            // with the one status that is applied to all of the IDs.
            messageStatusDal.BatchAddMessageStatus(string.Join(",", messageIDs), messageStatusEnum);
        }

        /// <summary>
        /// 根据消息ID和用户ID获取消息状态
        /// </summary>
        /// <param name="messageID">消息ID</param>
        /// <param name="userID">用户ID</param>
        /// <returns>消息状态实体</returns>
        public MessageStatus GetById(int messageID, int userID)
        {
            // The status is found by its composite key, a message paired with a user; the same
            // message has a separate record for each user.
            MessageStatus messageStatus = messageStatusDal.GetById(messageID, userID);
            if (messageStatus == null)
            {
                // Both IDs go into the exception so the missing pair can be identified.
                throw new MessageStatusNotFoundException(messageID, userID);
            }
            return messageStatus;
        }
    }
}
