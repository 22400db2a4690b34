/*
 * Logs chat message operations: a message or its ChatMessageID plus Remove, Add or Save is mapped
 * to the matching event and written through LogHelper.WriteBusinessLog, with the operation name as
 * the remark.
 */
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Chat.Logging
{
    /// <summary>
    /// Tb_r_ChatMessage日志类
    /// </summary>
    static class Tb_r_ChatMessageLog
    {
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="tb_r_ChatMessage">Tb_r_ChatMessage对象</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_r_ChatMessage tb_r_ChatMessage, BaseOperationEnum operation)
        {
            // Only ChatMessageID is read, so a null message throws before logging.
            WriteLog(tb_r_ChatMessage.ChatMessageID, operation);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="chatMessageID">Tb_r_ChatMessage对象编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int chatMessageID, BaseOperationEnum operation)
        {
            // The ID label comes from ChatMessageResource, so the target text is that label, ": "
            // and the ID; for example, ID 8 yields the label followed by ": 8".
            LogHelper.WriteBusinessLog(
                GetTb_r_ChatMessageLogEvent(operation),
                ChatMessageResource.ChatMessageIDEntryKeyLabel + ": " + chatMessageID.ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获得Tb_r_ChatMessage日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志事件</returns>
        private static LogEventEnum GetTb_r_ChatMessageLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_ChatMessageRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_ChatMessageAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_ChatMessageSave;
                default:
                    // Operations other than Remove, Add and Save throw ArgumentException before
                    // any entry is written.
                    throw new System.ArgumentException("操作类型");
            }
        }
    }
}
