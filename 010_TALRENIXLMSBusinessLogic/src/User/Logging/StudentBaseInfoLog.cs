using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Logging;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.BusinessLogic.User.Logging
{
    /// <summary>
    /// 学生基础信息日志
    /// </summary>
    static class StudentBaseInfoLog
    {
        #region WriteLog

        /// <summary>
        /// 写学生基础信息业务日志
        /// </summary>
        /// <param name="studentBaseInfo">学生基础信息实体</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(StudentBaseInfo studentBaseInfo, BaseOperationEnum operation)
        {
            // Only the student ID is logged. A null entity throws NullReferenceException.
            WriteLog(studentBaseInfo.StudentID, operation);
        }

        /// <summary>
        /// 写学生基础信息业务日志
        /// </summary>
        /// <param name="studentID">学生编号</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(int studentID, BaseOperationEnum operation)
        {
            // The detail reads like "学生编号: 42" for ID 42. The event type is worked out first, so
            // an unsupported operation throws before any log entry is written.
            LogHelper.WriteBusinessLog(GetStudentBaseInfoLogEvent(operation),
                new StringBuilder().Append("学生编号").Append(": ").Append(studentID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 学生基础信息日志事件类型
        /// </summary>
        /// <param name="operation">重要操作类型</param>
        /// <returns>日志事件类型</returns>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum"/>
        private static LogEventEnum GetStudentBaseInfoLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save map to an event. Any other operation throws
            // ArgumentException, so a new operation needs a new case and a new LogEventEnum
            // member.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.StudentBaseInfoRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.StudentBaseInfoAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.StudentBaseInfoSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
