/*
 * Writes a business log entry for a question (题目) operation. The operation selects the log event,
 * the message is "题目编号: " followed by the question ID, and LogHelper supplies the operation name.
 * The entity overload reads only QuestionID and forwards it to the ID overload.
 */
using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Logging
{
    /// <summary>
    /// 题目日志记录
    /// </summary>
    internal static class Rs_e_QuestionLog
    {
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="rs_e_Question">Rs_e_Question信息</param>
        /// <param name="operation">操作名称</param>
        public static void WriteLog(Rs_e_Question rs_e_Question, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException when QuestionID is read.
            WriteLog(rs_e_Question.QuestionID, operation);
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="questionID">题目编号</param>
        /// <param name="operation">操作名称</param>
        public static void WriteLog(int questionID, BaseOperationEnum operation)
        {
            // Arguments are evaluated left to right, so an unsupported operation throws in the
            // event lookup before the message is built or anything is written. Example: ID 42 with
            // Add logs Rs_e_QuestionAdd with the message "题目编号: 42".
            LogHelper.WriteBusinessLog(GetRs_e_QuestionLogEvent(operation), new StringBuilder().Append("题目编号").Append(": ").Append(questionID.ToString()).ToString(), LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取自动日志事件
        /// </summary>
        /// <param name="operation">操作名称</param>
        /// <returns></returns>
        private static LogEventEnum GetRs_e_QuestionLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save map to a question event; any other BaseOperationEnum value
            // throws ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Rs_e_QuestionRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Rs_e_QuestionAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Rs_e_QuestionSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
