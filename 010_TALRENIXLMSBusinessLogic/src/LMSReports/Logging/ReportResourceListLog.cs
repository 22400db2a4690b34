/*
 * Writes a business log entry for an add, remove or save of a report resource list, keyed by its
 * SourceId Guid. The operation selects the log event through GetReportResourceListLogEvent and
 * also supplies the operation name for the entry.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.LMSReports;

namespace TALRENIX.LMS.BusinessLogic.LMSReports.Logging
{
    internal static class ReportResourceListLog
    {
        public static void WriteLog(ReportResourceList reportResourceList, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum operation)
        {
            // Only SourceId is used from the entity.
            WriteLog(reportResourceList.SourceId, operation);
        }

        public static void WriteLog(Guid sourceId, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum operation)
        {
            // Guid.ToString() uses the hyphenated 36-character form, so the text reads "报表ID: "
            // followed by that form.
            string message = new StringBuilder().Append("报表ID")
                                                .Append(": ")
                                                .Append(sourceId.ToString())
                                                .ToString();
            // The event lookup runs before WriteBusinessLog is called, so an unmapped operation
            // throws here and nothing is logged.
            TALRENIX.LMS.BusinessLogic.Logging.LogHelper.WriteBusinessLog(GetReportResourceListLogEvent(operation), message, TALRENIX.LMS.BusinessLogic.Logging.LogHelper.GetOperationName(operation));
        }
        private static TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum GetReportResourceListLogEvent(TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum operation)
        {
            switch (operation)
            {
                case TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Remove:
                    return TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum.ReportResourceListRemove;
                case TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Add:
                    return TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum.ReportResourceListAdd;
                case TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Save:
                    return TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum.ReportResourceListSave;
                // Only Remove, Add and Save map to report-list events; any other value is rejected
                // with ArgumentException.
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
