/*
 * Writes one business log entry for each add, remove or save of a chat type, identified by its
 * ChatTypeCode. The entity overload reduces to the code overload. That overload builds the message
 * text, maps the operation to a LogEventEnum value, and passes both, along with the operation's
 * name, to LogHelper.WriteBusinessLog.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Chat.Logging
{
    /// <summary>
    /// 表"Tb_b_ChatType"（聊天类型）日志记录
    /// </summary>
    internal static class Tb_b_ChatTypeLog
    {
        /// <summary>
        /// 写"Tb_b_ChatType"日志
        /// </summary>
        /// <param name="tb_b_ChatType">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_b_ChatType tb_b_ChatType, BaseOperationEnum operation)
        {
            // tb_b_ChatType must not be null, because its ChatTypeCode is read before anything is
            // logged.
            WriteLog(tb_b_ChatType.ChatTypeCode, operation);
        }

        /// <summary>
        /// 写"Tb_b_ChatType"日志
        /// </summary>
        /// <param name="chatTypeCode">主体的编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(string chatTypeCode, BaseOperationEnum operation)
        {
            // Arguments are evaluated left to right, so the event lookup runs first. An
            // unsupported operation therefore throws before any message is built or written.
            LogHelper.WriteBusinessLog(
                GetTb_b_ChatTypeLogEvent(operation),
                new StringBuilder("聊天类型代码").Append(": ").Append(chatTypeCode).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetTb_b_ChatTypeLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save map to events, and any other BaseOperationEnum value
            // throws ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_b_ChatTypeRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_b_ChatTypeAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_b_ChatTypeSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
