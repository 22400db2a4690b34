/*
 * Writes business-log entries for online-homework add, remove and save operations. The entity
 * overload reduces to the Guid overload. That overload maps the operation to a homework-specific
 * log event, formats the ID into a short message, and hands both to LogHelper with the operation's
 * display name.
 */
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
    static class Online_r_HomeworkLog
    {
        #region WriteLog

        /// <summary>
        /// 写在线作业业务日志
        /// </summary>
        /// <param name="online_r_Homework">在线作业实体</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OnlineJob.Online_r_Homework"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(Online_r_Homework online_r_Homework, BaseOperationEnum operation)
        {
            // Only HomeworkId is logged, so the entity just supplies its Guid; a null entity
            // throws when the property is read.
            WriteLog(online_r_Homework.HomeworkId, operation);
        }

        /// <summary>
        /// 写在线作业业务日志
        /// </summary>
        /// <param name="homeworkId">学生做作业编号</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OnlineJob.Online_r_Homework"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(Guid homeworkId, BaseOperationEnum operation)
        {
            // The log event is resolved first, so an unsupported operation throws before anything
            // is written. The Guid uses its default hyphenated ToString format after the label
            // "学生做作业编号: ".
            LogHelper.WriteBusinessLog(GetOnline_r_HomeworkLogEvent(operation),
                new StringBuilder().Append("学生做作业编号").Append(": ").Append(homeworkId.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 在线作业日志事件类型
        /// </summary>
        /// <param name="operation">重要操作类型</param>
        /// <returns>日志事件类型</returns>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum"/>
        private static LogEventEnum GetOnline_r_HomeworkLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save map to homework events. Any other operation value raises
            // ArgumentException, so callers must pass one of these three.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Online_r_HomeworkRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Online_r_HomeworkAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Online_r_HomeworkSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
