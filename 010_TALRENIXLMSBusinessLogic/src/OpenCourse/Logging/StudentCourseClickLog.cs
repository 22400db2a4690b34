/*
 * Writes business log entries for student course clicks. Both overloads end in one
 * LogHelper.WriteBusinessLog call whose event comes from the operation and whose message is the
 * label "学生课程编号: " followed by the ID, so ID 42 gives "学生课程编号: 42". Only Remove and Save map to an
 * event. The mapping runs before the log call, so any other operation throws ArgumentException and
 * nothing is written.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OpenCourse.Logging
{
    /// <summary>
    /// 学生课程点击日志
    /// </summary>
    static class StudentCourseClickLog
    {
        #region WriteLog

        /// <summary>
        /// 写学生课程点击业务日志
        /// </summary>
        public static void WriteLog(StudentCourseClick studentCourseClick, BaseOperationEnum operation)
        {
            // Reads only StudentCourseID from the entity, so a null entity throws
            // NullReferenceException before any logging.
            WriteLog(studentCourseClick.StudentCourseID, operation);
        }

        /// <summary>
        /// 写学生课程点击业务日志
        /// </summary>
        public static void WriteLog(int studentCourseID, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetStudentCourseClickLogEvent(operation),
                new StringBuilder().Append("学生课程编号").Append(": ").Append(studentCourseID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetStudentCourseClickLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.StudentCourseClickRemove;
                case BaseOperationEnum.Save:
                    return LogEventEnum.StudentCourseClickSave;
                default:
                    // Add and every other operation end here, so a new operation must be mapped
                    // before it can be logged.
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
