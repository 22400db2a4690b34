/*
 * Logs chat plan operations: a chat plan or its ChatPlanID plus Remove, Add or Save is mapped to
 * the matching event and written through LogHelper.WriteBusinessLog, with the operation name as
 * the remark.
 */
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Chat.Logging
{
    /// <summary>
    /// Tb_e_ChatPlan日志类
    /// </summary>
    static class Tb_e_ChatPlanLog
    {
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="tb_e_ChatPlan">Tb_e_ChatPlan对象</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_e_ChatPlan tb_e_ChatPlan, BaseOperationEnum operation)
        {
            // Only ChatPlanID is read, so a null plan throws before anything is written.
            WriteLog(tb_e_ChatPlan.ChatPlanID, operation);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="chatPlanID">Tb_e_ChatPlan对象编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int chatPlanID, BaseOperationEnum operation)
        {
            // The ID label comes from ChatPlanResource rather than a literal, so the target text
            // follows that resource's wording, then ": " and the ID.
            LogHelper.WriteBusinessLog(
                GetTb_e_ChatPlanLogEvent(operation),
                ChatPlanResource.ChatPlanIDEntryKeyLabel + ": " + chatPlanID.ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获得Tb_e_ChatPlan日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志事件</returns>
        private static LogEventEnum GetTb_e_ChatPlanLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_ChatPlanRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_ChatPlanAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_ChatPlanSave;
                default:
                    // Unmapped operation values throw ArgumentException, and because the event is
                    // resolved as the first argument, no entry is written.
                    throw new System.ArgumentException("操作类型");
            }
        }
    }
}
