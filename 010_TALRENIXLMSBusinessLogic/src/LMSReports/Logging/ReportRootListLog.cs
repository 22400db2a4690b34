/*
 * Writes a business log entry when a report root list entry is added, removed or saved, keyed by
 * its Guid RootID. The entity overload reduces to the ID overload. That overload builds a message
 * from a label, a colon and the Guid, and hands it to LogHelper with an event mapped from the
 * operation and the operation's display name. Operations other than Add, Remove and Save throw
 * before anything is logged.
 */
#region Using Directives

using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.BusinessLogic.Logging;

#endregion

namespace TALRENIX.LMS.BusinessLogic.LMSReports.Logging
{
    internal static class ReportRootListLog
    {
        #region 写ReportRootList日志
        /// <summary>
        /// 写ReportRootList日志
        /// </summary>
        /// <param name="reportRootList">ReportRootList实体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(ReportRootList reportRootList, BaseOperationEnum operation)
        {
            // Reading RootID dereferences the entity, so a null reportRootList throws before any
            // logging.
            WriteLog(reportRootList.RootID, operation);
        }

        /// <summary>
        /// 写ReportRootList日志
        /// </summary>
        /// <param name="rootID">目录ID</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Guid rootID, BaseOperationEnum operation)
        {
            // The event lookup is the first argument and runs first, so an unsupported operation
            // throws before the message string is built.
            LogHelper.WriteBusinessLog(GetReportRootListLogEvent(operation),
                new StringBuilder().Append("目录ID").Append(": ").Append(rootID.ToString()).ToString(),
                    LogHelper.GetOperationName(operation));
            
        }
        #endregion

        #region GetReportRootListLogEvent

        /// <summary>
        /// 获得ReportRootList日志事件枚举
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetReportRootListLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.ReportRootListRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.ReportRootListAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.ReportRootListSave;
                default:
                    // Any operation without a mapped event ends here.
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
