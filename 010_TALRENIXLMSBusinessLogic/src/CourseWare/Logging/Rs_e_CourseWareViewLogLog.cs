/*
 * Writes a business log entry for a courseware view record. The entity overload reduces to the
 * record's CourseWareViewID. The ID overload builds a one-field message, picks a log event from
 * the operation, and passes the event, message and operation name to LogHelper.WriteBusinessLog.
 * Operations other than Remove, Add and Save throw ArgumentException.
 */
using System;
using System.Text;

using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Logging
{
    /// <summary>
    /// 记录Rs_e_CourseWareViewLog业务日志
    /// </summary>
    static class Rs_e_CourseWareViewLogLog
    {

        /// <summary>
        /// 记录Rs_e_CourseWareViewLog业务日志
        /// </summary>
        public static void WriteLog(Rs_e_CourseWareViewLog rs_e_CourseWareViewLog,
            BaseOperationEnum operation)
        {
            // Only the ID goes into the log, and a null entity throws NullReferenceException here.
            WriteLog(
                rs_e_CourseWareViewLog.CourseWareViewID,
                operation
            );
        }

        /// <summary>
        /// 记录Rs_e_CourseWareViewLog业务日志
        /// </summary>
        public static void WriteLog(int courseWareViewID,
            BaseOperationEnum operation)
        {
            StringBuilder message = new StringBuilder();

			message.Append("访问编号").Append(": ").Append(courseWareViewID.ToString());

            // The event argument is evaluated first, so an unsupported operation throws before
            // GetOperationName runs and before anything is written.
            LogHelper.WriteBusinessLog(
                        GetRs_e_CourseWareViewLogLogEvent(operation),//不同的操作不同的日志事件
                        message.ToString(),
                        LogHelper.GetOperationName(operation)
                );
        }


        /// <summary>
        /// Each supported operation has its own log event, so Remove, Add and Save entries can be
        /// told apart by event as well as by operation name.
        /// </summary>
        private static LogEventEnum GetRs_e_CourseWareViewLogLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Rs_e_CourseWareViewLogRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Rs_e_CourseWareViewLogAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Rs_e_CourseWareViewLogSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }

 
    }
}
