/*
 * Writes one business log entry for each add, remove or save of an option, identified only by its
 * OptionID. The entity overload reads OptionID and forwards to the ID overload. That overload
 * picks the event value through the private mapper, builds the message text and passes the
 * operation name from LogHelper. An operation other than Remove, Add or Save throws
 * ArgumentException before anything is written.
 */
using System;
using System.Linq;
using System.Text;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Logging;
namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    /// <summary>
    /// The Tb_e_OptionLog handles logging for Tb_e_Options.
    /// </summary>
    internal static class Tb_e_OptionLog
    {
        /// <summary>
        /// 选项编号的日志记录
        /// </summary>
        /// <param name="tb_e_Option"></param>
        /// <param name="operation"></param>
        public static void WriteLog(Tb_e_Option tb_e_Option, BaseOperationEnum operation)
        {
            // A null option throws NullReferenceException here, before any logging happens.
            WriteLog(tb_e_Option.OptionID, operation);
        }

        /// <summary>
        /// 选项编号的日志记录
        /// </summary>
        /// <param name="optionID"></param>
        /// <param name="operation"></param>
        public static void WriteLog(int optionID, BaseOperationEnum operation)
        {
            // Arguments are evaluated left to right, so an unsupported operation throws in the
            // mapper before the message is built; for optionID 42 the message is the fixed label
            // followed by ": 42".
            LogHelper.WriteBusinessLog(
                GetTb_e_OptionLogEvent(operation),
                new StringBuilder().Append("选项编号").Append(": ").Append(optionID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// Gets the event log ID.
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private static LogEventEnum GetTb_e_OptionLogEvent(BaseOperationEnum operation)
        {
            // Each supported operation maps to its own option-specific event value; every other
            // enum value falls to default.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_OptionRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_OptionAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_OptionSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
