/*
 * Turns an article record or article ID plus a basic operation into a business log entry by
 * choosing the matching log event and calling LogHelper.WriteBusinessLog. The entity overload
 * reduces to the ID overload. The third overload passes a caller-chosen event, target and remark
 * straight through, as ArticleLogic.ModDeadLine does.
 */
using System;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging
{
    /// <summary>
    /// Tb_e_Info日志类
    /// </summary>
    static class Tb_e_InfoLog
    {
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="tb_e_Info">Tb_e_Info对象</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_e_Info tb_e_Info, BaseOperationEnum operation)
        {
            // Only ArticleID is read from the record, so a null record throws before anything is
            // logged.
            WriteLog(tb_e_Info.ArticleID, operation);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="articleID">Tb_e_Info对象编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int articleID, BaseOperationEnum operation)
        {
            // The event is resolved first, so an unsupported operation throws without logging; the
            // target text joins the label and the ID, for example ID 42 gives "信息编号: 42".
            LogHelper.WriteBusinessLog(
                GetTb_e_InfoLogEvent(operation),
                "信息编号" + ": " + articleID.ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="operation">日志事件</param>
        /// <param name="Target">操作对象</param>
        /// <param name="Remark">备注</param>
        public static void WriteLog(LogEventEnum operation,string Target,string Remark)
        {
            LogHelper.WriteBusinessLog(
                operation,
                Target,
                Remark);
        }

        /// <summary>
        /// 获得Tb_e_Info日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志事件</returns>
        private static LogEventEnum GetTb_e_InfoLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_InfoRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_InfoAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_InfoSave;
                default:
                    // Only Remove, Add and Save have events; any other operation value ends here
                    // with ArgumentException.
                    throw new System.ArgumentException("操作类型");
            }
        }
    }
}
