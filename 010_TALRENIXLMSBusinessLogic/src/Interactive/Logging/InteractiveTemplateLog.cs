/*
 * Business-log entries for template add, remove and save are written through LogHelper. The entity
 * overload reduces to the template ID. The message is a label followed by ": " and the ID, and the
 * log event type is chosen from the operation by a switch.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    /// <summary>
    /// 好友动态模板 log 工具类
    /// </summary>
    static internal class InteractiveTemplateLog
    {
        public static void WriteLog(InteractiveTemplate interactiveTemplate, BaseOperationEnum operation)
        {
            // Only TemplateID is used; a null template throws here.
            WriteLog(interactiveTemplate.TemplateID, operation);
        }

        public static void WriteLog(int templateID, BaseOperationEnum operation)
        {
            // The event type is resolved first, as the first argument, so an unsupported operation
            // throws before anything is written. For ID 42 the message ends in ": 42".
            LogHelper.WriteBusinessLog(
                GetInteractiveTemplateLogEvent(operation),
                new StringBuilder()
                    .Append("好友动态模板编号").Append(": ").Append(templateID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 据操作取好友动态模板的日志事件类型。
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private static LogEventEnum GetInteractiveTemplateLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.InteractiveTemplateRemove;

                case BaseOperationEnum.Add:
                    return LogEventEnum.InteractiveTemplateAdd;

                case BaseOperationEnum.Save:
                    return LogEventEnum.InteractiveTemplateSave;

                // Any operation other than Remove, Add or Save throws ArgumentException instead of
                // logging under a default event.
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
