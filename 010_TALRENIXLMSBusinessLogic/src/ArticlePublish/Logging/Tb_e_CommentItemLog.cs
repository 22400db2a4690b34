/*
 * Writes business log entries for comment-item changes. The entity overload reduces to the ID
 * overload, which picks a log event from the operation and writes a message built from the comment
 * item ID, together with the operation's name from LogHelper.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging
{
    /// <summary>
    /// 表"Tb_e_CommentItem"（文章评论项）日志记录
    /// </summary>
    internal static class Tb_e_CommentItemLog
    {
        /// <summary>
        /// 写"Tb_e_CommentItem"日志
        /// </summary>
        /// <param name="tb_e_CommentItem">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_e_CommentItem tb_e_CommentItem, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException here, before any logging.
            WriteLog(tb_e_CommentItem.CommentItemID, operation);
        }

        /// <summary>
        /// 写"Tb_e_CommentItem"日志
        /// </summary>
        /// <param name="commentItemID">主体的编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int commentItemID, BaseOperationEnum operation)
        {
            // The event lookup is evaluated as the first argument, so an unsupported operation
            // throws before anything is logged. For ID 42 the message is 评论项编号: 42.
            LogHelper.WriteBusinessLog(
                GetTb_e_CommentItemLogEvent(operation),
                new StringBuilder("评论项编号").Append(": ").Append(commentItemID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetTb_e_CommentItemLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save map to events; any other BaseOperationEnum value throws
            // ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_CommentItemRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_CommentItemAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_CommentItemSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
