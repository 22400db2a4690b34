/*
 * Writes a business log entry when an online exercise is added, removed or saved. The entity
 * overload reduces to the exercise's Guid, and the Guid overload builds the message "作业编号: <id>".
 * The log event is chosen from the operation, and any operation other than those three throws
 * ArgumentException.
 */
using System;
using System.Linq;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Logging
{
    /// <summary>
    /// 在线作业日志类
    /// </summary>
    internal static class Online_e_ExerciseLog
    {
        #region 公共方法

        #region WriteLog(写日志)

        /// <summary>
        /// 写在线作业日志
        /// </summary>
        /// <param name="online_e_Exercise">在线作业实体</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(Online_e_Exercise online_e_Exercise, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException before any log is written.
            WriteLog(online_e_Exercise.ExerciseId, operation);
        }

        /// <summary>
        /// 写在线作业日志
        /// </summary>
        /// <param name="exerciseId">作业ID</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(Guid exerciseId, BaseOperationEnum operation)
        {
            // The event lookup is the first argument, so an unsupported operation throws before
            // the message is built or anything is written.
            LogHelper.WriteBusinessLog(
                GetOnline_e_ExerciseLogEvent(operation),
                string.Concat("作业编号", ": ", exerciseId.ToString()),
                LogHelper.GetOperationName(operation)
                );
        }

        #endregion

        #region GetOnline_e_ExerciseLogEvent(获取日志事件)

        /// <summary>
        /// 获取在线作业日志事件
        /// </summary>
        /// <param name="operation"       >操作类型</param>
        /// <returns></returns>
        private static LogEventEnum GetOnline_e_ExerciseLogEvent(BaseOperationEnum operation)
        {
            // There is one case for each supported operation, and each case maps it to its own
            // exercise log event.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Online_e_ExerciseRemove;

                case BaseOperationEnum.Add:
                    return LogEventEnum.Online_e_ExerciseAdd;

                case BaseOperationEnum.Save:
                    return LogEventEnum.Online_e_ExerciseSave;

                // Any other BaseOperationEnum value ends up here, and no log entry is written.
                default:
                    throw new ArgumentException("操作类型");
            }
        }

        #endregion

        #endregion
    }
}
