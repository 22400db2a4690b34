/*
 * Writes a business log entry for an operating record, identified by its string records code. The
 * entity overload forwards the code, the string overload formats it after a fixed label and ": ",
 * and the mapper turns the operation into this record's log event.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Logging
{
    internal static class OperatingRecordsLog
    {
        public static void WriteLog(OperatingRecords operatingRecords, BaseOperationEnum operation)
        {        
                WriteLog(operatingRecords.RecordsCode, operation);      
        }       
       
        public static void WriteLog(string recordsCode, BaseOperationEnum operation)
        {
            StringBuilder contentBuilder = new StringBuilder();
            contentBuilder.Append("记录代码");
            contentBuilder.Append(": ");
            // A null recordsCode throws NullReferenceException here, before the log call. Code
            // "R7" becomes the label, then ": ", then "R7".
            contentBuilder.Append(recordsCode.ToString());
            LogHelper.WriteBusinessLog(GetOperatingRecordsLogEvent(operation), contentBuilder.ToString(), LogHelper.GetOperationName(operation));
        }
        
       

        /// <summary>
        /// Unmapped operations throw ArgumentException while being evaluated as an argument of
        /// WriteBusinessLog, so nothing reaches the log.
        /// </summary>
        private static LogEventEnum GetOperatingRecordsLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.OperatingRecordsRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.OperatingRecordsAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.OperatingRecordsSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        

        
    }
}
