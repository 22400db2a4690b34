/*
 * Writes a business log entry when a user-interactive record is added, removed or saved. The
 * entity overload reduces the record to its ID. The ID overload then builds the message, maps the
 * operation to a log event and hands both to LogHelper. Only Add, Remove and Save are accepted,
 * and any other operation throws before anything is written.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    /// <summary>
    /// 用户基础互动信息表日志
    /// </summary>
    internal static class UserInteractiveLog
    {
        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="userInteractive">用户基础互动信息表实体</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(UserInteractive userInteractive, BaseOperationEnum operation)
        {
            // Only the ID goes into the log, so the same record gives the same entry whichever
            // overload is called.
            WriteLog(userInteractive.ID, operation);
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="iD">编号</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(int iD, BaseOperationEnum operation)
        {
            // The event lookup runs before the message is built, so an unsupported operation
            // throws here; for ID 42 the message reads "编号: 42".
            LogHelper.WriteBusinessLog(GetUserInteractiveLogEvent(operation), 
                new StringBuilder().Append("编号").Append(": ").Append(iD.ToString()).ToString(), 
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 根据操作类型获取日志事件类型
        /// </summary>
        /// <param name="operation">操作类型</param>
        /// <returns>日志事件类型</returns>
        private static LogEventEnum GetUserInteractiveLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.UserInteractiveRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.UserInteractiveAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.UserInteractiveSave;
                default:
                    // Every operation other than the three mapped above ends here.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
