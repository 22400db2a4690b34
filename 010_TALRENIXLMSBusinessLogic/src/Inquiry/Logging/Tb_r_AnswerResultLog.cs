/*
 * Logs add, remove and save actions on answer results to the business log, using AnswerResultID as
 * the only detail. The entity overload only extracts the ID and delegates. The ID overload
 * resolves the event value from the operation, builds the label-plus-ID message and passes
 * LogHelper's name for the operation. Any operation other than the three handled ones makes the
 * private mapper throw ArgumentException, so nothing is logged in that case.
 */
using System;
using System.Linq;
using System.Text;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Logging;
namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    /// <summary>
    /// The Tb_r_AnswerResultLog handles logging for Tb_r_AnswerResults.
    /// </summary>
    internal static class Tb_r_AnswerResultLog
    {
        /// <summary>
        /// 答案结果编号的日志记录
        /// </summary>
        /// <param name="tb_r_AnswerResult"></param>
        /// <param name="operation"></param>
        public static void WriteLog(Tb_r_AnswerResult tb_r_AnswerResult, BaseOperationEnum operation)
        {
            // A null answer result fails here with NullReferenceException.
            WriteLog(tb_r_AnswerResult.AnswerResultID, operation);
        }

        /// <summary>
        /// 答案结果编号的日志记录
        /// </summary>
        /// <param name="answerResultID"></param>
        /// <param name="operation"></param>
        public static void WriteLog(int answerResultID, BaseOperationEnum operation)
        {
            // The event is resolved before the message is assembled, so an unsupported operation
            // throws first; answerResultID 15 produces the label followed by ": 15".
            LogHelper.WriteBusinessLog(
                GetTb_r_AnswerResultLogEvent(operation),
                new StringBuilder().Append("答案结果编号").Append(": ").Append(answerResultID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// Gets the event log ID.
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private static LogEventEnum GetTb_r_AnswerResultLogEvent(BaseOperationEnum operation)
        {
            // Remove, Add and Save each get a distinct answer-result event value; everything else
            // reaches default.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_AnswerResultRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_AnswerResultAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_AnswerResultSave;
                default:
                    // The exception has only a short message and no parameter name.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
