/*
 * Writes business-log entries for query result add, remove and save operations. The entity
 * overload passes QueryResultID to the ID overload. That overload turns the operation into a log
 * event and writes a message of a fixed label, ": " and the ID, alongside the operation name from
 * LogHelper.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Inquiry;


namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    internal static class Tb_r_QueryResultLog
    {
        #region 调查结果日志

        public static void WriteLog(Tb_r_QueryResult tb_r_QueryResult, BaseOperationEnum operation)
        {
            WriteLog(tb_r_QueryResult.QueryResultID, operation);
        }

        public static void WriteLog(int queryResultID, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetTb_r_QueryResultLogEvent(operation),
                new StringBuilder()
                .Append("调查结果编号").Append(": ").Append(queryResultID.ToString()).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Only Remove, Add and Save have events here. Any other value throws ArgumentException
        /// before anything is written.
        /// </summary>
        private static LogEventEnum GetTb_r_QueryResultLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_QueryResultRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_QueryResultAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_QueryResultSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
