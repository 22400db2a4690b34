using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Logging
{
    /// <summary>
    /// 在线作业日志
    /// </summary>
    static class Online_e_TestPaperLog
    {
        #region WriteLog

        /// <summary>
        /// 写在线作业业务日志
        /// </summary>
        /// <param name="online_e_TestPaper">在线作业实体</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OnlineJob.Online_e_TestPaper"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(Online_e_TestPaper online_e_TestPaper, BaseOperationEnum operation)
        {
            // Only the Guid is logged. A null entity throws NullReferenceException.
            WriteLog(online_e_TestPaper.TestPaperId, operation);
        }

        /// <summary>
        /// 写在线作业业务日志
        /// </summary>
        /// <param name="testPaperId">作业试卷编号</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OnlineJob.Online_e_TestPaper"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(Guid testPaperId, BaseOperationEnum operation)
        {
            // The detail carries the Guid in its default hyphenated form after "作业试卷编号: ".
            LogHelper.WriteBusinessLog(GetOnline_e_TestPaperLogEvent(operation),
                new StringBuilder().Append("作业试卷编号").Append(": ").Append(testPaperId.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 在线作业日志事件类型
        /// </summary>
        /// <param name="operation">重要操作类型</param>
        /// <returns>日志事件类型</returns>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum"/>
        private static LogEventEnum GetOnline_e_TestPaperLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save are mapped. Any other operation throws before the log is
            // written.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Online_e_TestPaperRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Online_e_TestPaperAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Online_e_TestPaperSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
