/*
 * Records query adds, removes and saves in the business log, keyed by QueryID. Both public
 * overloads end in the ID overload. It resolves a query-specific event from the operation, formats
 * the fixed label with ": " and the ID, and hands both to LogHelper with the operation's name.
 * Operations outside Remove, Add and Save make the event lookup throw ArgumentException, so no
 * entry is written for them.
 */
using System;
using System.Linq;
using System.Text;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Logging;
namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    /// <summary>
    /// The Tb_e_QueryLog handles logging for Tb_e_Querys.
    /// </summary>
    internal static class Tb_e_QueryLog
    {
        /// <summary>
        /// 调查编号的日志记录
        /// </summary>
        /// <param name="tb_e_Query"></param>
        /// <param name="operation"></param>
        public static void WriteLog(Tb_e_Query tb_e_Query, BaseOperationEnum operation)
        {
            // Dereferences the entity, so passing null throws NullReferenceException instead of
            // logging.
            WriteLog(tb_e_Query.QueryID, operation);
        }

        /// <summary>
        /// 调查编号的日志记录
        /// </summary>
        /// <param name="queryID"></param>
        /// <param name="operation"></param>
        public static void WriteLog(int queryID, BaseOperationEnum operation)
        {
            // The event mapper runs first as the first argument, so a bad operation stops the call
            // before the message text exists; queryID 7 gives the label plus ": 7".
            LogHelper.WriteBusinessLog(
                GetTb_e_QueryLogEvent(operation),
                new StringBuilder().Append("调查编号").Append(": ").Append(queryID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// Gets the event log ID.
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private static LogEventEnum GetTb_e_QueryLogEvent(BaseOperationEnum operation)
        {
            // Three operations are accepted, one event value each.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_QueryRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_QueryAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_QuerySave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
