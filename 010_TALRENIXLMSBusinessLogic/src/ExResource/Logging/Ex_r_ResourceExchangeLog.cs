/*
 * Writes business log entries for resource exchange statistics records. The entity overload
 * reduces to the ID overload. That overload maps the operation to a log event, builds a message
 * from the ID and passes both, with the operation's name, to LogHelper.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ExResource.Logging
{
    /// <summary>
    /// 表"Ex_r_ResourceExchange"（交换统计）日志记录
    /// </summary>
    internal static class Ex_r_ResourceExchangeLog
    {
        /// <summary>
        /// 写"Ex_r_ResourceExchange"日志
        /// </summary>
        /// <param name="ex_r_ResourceExchange">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Ex_r_ResourceExchange ex_r_ResourceExchange, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException here.
            WriteLog(ex_r_ResourceExchange.ResourceExchangeID, operation);
        }

        /// <summary>
        /// 写"Ex_r_ResourceExchange"日志
        /// </summary>
        /// <param name="resourceExchangeID">主体的编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int resourceExchangeID, BaseOperationEnum operation)
        {
            // C# evaluates arguments left to right, so an unsupported operation throws from the
            // event lookup before anything is written; ID 15 gives the message "交换统计编号: 15".
            LogHelper.WriteBusinessLog(
                GetEx_r_ResourceExchangeLogEvent(operation),
                new StringBuilder("交换统计编号").Append(": ").Append(resourceExchangeID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetEx_r_ResourceExchangeLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Ex_r_ResourceExchangeRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Ex_r_ResourceExchangeAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Ex_r_ResourceExchangeSave;
                default:
                    // Only Remove, Add and Save have log events; any other operation value ends up
                    // here.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
