/*
 * Writes a business log entry for an add, remove or save of a message, keyed by message ID. The
 * operation selects the log event through GetMessageLogEvent and also supplies the operation name
 * shown with the entry.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Interactive;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    using Message = TALRENIX.LMS.BusinessEntities.Interactive.Message;
    internal static class MessageLog
    {
        public static void WriteLog(Message message, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum operation)
        {
            // Only MessageID is used from the entity.
            WriteLog(message.MessageID, operation);
        }

        public static void WriteLog(int messageID, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum operation)
        {
            // The text is the label, a colon and a space, then the ID; for example, ID 15 gives
            // "消息编号: 15".
            string message = new StringBuilder().Append("消息编号")
                                                .Append(": ")
                                                .Append(messageID.ToString())
                                                .ToString();
            // Arguments are evaluated left to right, so an unmapped operation throws from
            // GetMessageLogEvent and no entry is written.
            TALRENIX.LMS.BusinessLogic.Logging.LogHelper.WriteBusinessLog(GetMessageLogEvent(operation), message, TALRENIX.LMS.BusinessLogic.Logging.LogHelper.GetOperationName(operation));
        }
        private static TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum GetMessageLogEvent(TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum operation)
        {
            switch (operation)
            {
                case TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Remove:
                    return TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum.MessageRemove;
                case TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Add:
                    return TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum.MessageAdd;
                case TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Save:
                    return TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum.MessageSave;
                // Operations other than Remove, Add and Save have no message event and are
                // rejected.
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
