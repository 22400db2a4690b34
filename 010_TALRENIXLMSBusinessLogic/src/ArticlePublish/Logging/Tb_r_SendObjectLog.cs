/*
 * Writes business log entries for send-target records: a record or its SentObjectID plus Remove,
 * Add or Save is mapped to the matching event and passed to LogHelper.WriteBusinessLog, with the
 * operation's name as the remark.
 */
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging
{
    /// <summary>
    /// Tb_r_SendObject日志类
    /// </summary>
    static class Tb_r_SendObjectLog
    {
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="tb_r_SendObject">Tb_r_SendObject对象</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_r_SendObject tb_r_SendObject, BaseOperationEnum operation)
        {
            // Reads only SentObjectID, so a null record throws before logging.
            WriteLog(tb_r_SendObject.SentObjectID, operation);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="sentObjectID">Tb_r_SendObject对象编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int sentObjectID, BaseOperationEnum operation)
        {
            // The target text is the label, ": " and the ID, for example ID 7 gives "发送对象编号: 7";
            // the event lookup runs before the write.
            LogHelper.WriteBusinessLog(
                GetTb_r_SendObjectLogEvent(operation),
                "发送对象编号" + ": " + sentObjectID.ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获得Tb_r_SendObject日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志事件</returns>
        private static LogEventEnum GetTb_r_SendObjectLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_SendObjectRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_SendObjectAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_SendObjectSave;
                default:
                    // Any operation other than the three mapped ones throws ArgumentException, so
                    // nothing is logged for it.
                    throw new System.ArgumentException("操作类型");
            }
        }
    }
}
