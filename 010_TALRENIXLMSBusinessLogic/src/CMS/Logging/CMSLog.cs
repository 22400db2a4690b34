/*
 * Logs post operations: a post or its PostID plus Remove, Add or Save becomes a call to
 * LogHelper.WriteBusinessLog with the matching post event, an ID-bearing target text and the
 * operation name.
 */
using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.CMS.Logging
{
    /// <summary>
    /// CMS日志
    /// </summary>
    static class CMSLog
    {
        /// <summary>
        /// 写文章日志
        /// </summary>
        /// <param name="post">文章</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Post post, BaseOperationEnum operation)
        {
            // Only PostID is used, so a null post throws before logging.
            WriteLog(post.PostID, operation);
        }

        /// <summary>
        /// 写文章日志
        /// </summary>
        /// <param name="postID">文章编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int postID, BaseOperationEnum operation)
        {
            // The StringBuilder produces the same text as plain concatenation, for example PostID
            // 15 gives "文章编号: 15".
            LogHelper.WriteBusinessLog(
                GetPostLogEvent(operation),
                new StringBuilder("文章编号").Append(": ").Append(postID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获得文章日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志事件</returns>
        private static LogEventEnum GetPostLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.PostRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.PostAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.PostSave;
                default:
                    // Other operation values have no post event and throw ArgumentException before
                    // the log call.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
