/*
 * Writes a business log entry when a batch–course-exercise relation is added, removed or saved.
 * The entity overload reduces the relation to its BatchCourseExerciseID. The ID overload builds
 * the message, picks the log event and passes both to LogHelper. Operations other than Add, Remove
 * and Save throw ArgumentException before anything is written.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Logging
{
    /// <summary>
    /// 批次课程作业关系表日志
    /// </summary>
    internal static class Online_r_BatchCourseExerciseLog
    {
        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="online_r_BatchCourseExercise">批次课程作业关系表实体</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(Online_r_BatchCourseExercise online_r_BatchCourseExercise, BaseOperationEnum operation)
        {
            // Only the relation's ID is carried into the log, so both overloads produce identical
            // entries for the same relation.
            WriteLog(online_r_BatchCourseExercise.BatchCourseExerciseID, operation);
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="batchCourseExerciseID">批次课程作业关系编号</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(int batchCourseExerciseID, BaseOperationEnum operation)
        {
            // The event lookup runs first, so an unsupported operation fails before any message is
            // built; for ID 7 the message reads "批次课程作业关系编号: 7".
            LogHelper.WriteBusinessLog(GetOnline_r_BatchCourseExerciseLogEvent(operation), 
                new StringBuilder().Append("批次课程作业关系编号").Append(": ").Append(batchCourseExerciseID.ToString()).ToString(), 
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 根据操作类型获取日志事件类型
        /// </summary>
        /// <param name="operation">操作类型</param>
        /// <returns>日志事件类型</returns>
        private static LogEventEnum GetOnline_r_BatchCourseExerciseLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Online_r_BatchCourseExerciseRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Online_r_BatchCourseExerciseAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Online_r_BatchCourseExerciseSave;
                default:
                    // Any operation outside the three cases above ends here.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
