/*
 * Writes business-log entries for homework test papers. The entity overload passes on just the
 * paper's id, and the id overload builds the text "作业试卷编号: <id>". It maps the operation to a log
 * event, and only Add and Remove have events.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Logging
{
    /// <summary>
    /// 作业试卷日志
    /// </summary>
    static class Online_e_TestPaperLog
    {
        #region WriteLog

        /// <summary>
        /// 写作业试卷业务日志
        /// </summary>
        public static void WriteLog(Online_e_TestPaper online_e_TestPaper, BaseOperationEnum operation)
        {
            WriteLog(online_e_TestPaper.TestPaperId, operation);
        }

        /// <summary>
        /// 写作业试卷业务日志
        /// </summary>
        public static void WriteLog(Guid id, BaseOperationEnum operation)
        {
            // The event is looked up before LogHelper is called, so an operation without an event
            // throws and nothing is logged.
            LogHelper.WriteBusinessLog(GetOnline_e_TestPaperLogEvent(operation),
                new StringBuilder().Append("作业试卷编号").Append(": ").Append(id.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetOnline_e_TestPaperLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Online_e_TestPaperRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Online_e_TestPaperAdd;
                default:
                    // Save, and every operation other than Add or Remove, ends here with an
                    // ArgumentException.
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
