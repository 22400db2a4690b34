/*
 * Writes business log entries for add, remove and save operations on group chat records. The
 * entity overload takes only ChatID and passes it to the ID overload. That overload builds the
 * message text and picks the log event from the operation. Any operation outside these three
 * throws ArgumentException before anything is logged.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    /// <summary>
    /// 表"GroupChat"（互动记录）日志记录
    /// </summary>
    internal static class GroupChatLog
    {
        /// <summary>
        /// 写"GroupChat"日志
        /// </summary>
        /// <param name="groupChat">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(GroupChat groupChat, BaseOperationEnum operation)
        {
            // Only ChatID is read, so the log entry does not depend on any other field of the
            // record.
            WriteLog(groupChat.ChatID, operation);
        }

        /// <summary>
        /// 写"GroupChat"日志
        /// </summary>
        /// <param name="chatID">主体的编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int chatID, BaseOperationEnum operation)
        {
            // The message is the label, a colon and a space, then the ID; ID 42 gives the label
            // followed by ": 42".
            LogHelper.WriteBusinessLog(
                GetGroupChatLogEvent(operation),
                new StringBuilder("互动记录编号").Append(": ").Append(chatID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetGroupChatLogEvent(BaseOperationEnum operation)
        {
            // Each supported operation maps to exactly one GroupChat log event.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.GroupChatRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.GroupChatAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.GroupChatSave;
                default:
                    // Reached for any other enum value; the throw happens before WriteBusinessLog,
                    // so no partial entry is written.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
