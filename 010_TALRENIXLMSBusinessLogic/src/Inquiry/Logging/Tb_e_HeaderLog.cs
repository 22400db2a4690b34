/*
 * Writes business-log entries for header add, remove and save operations. Callers pass either the
 * header entity or its HeaderID; the entity overload forwards the ID to the ID overload. That
 * overload picks a log event from the operation and writes a label, ": " and the ID, for example
 * the label followed by ": 7" for HeaderID 7.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Inquiry;


namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    internal static class Tb_e_HeaderLog
    {
        #region 列日志

        public static void WriteLog(Tb_e_Header tb_e_Header, BaseOperationEnum operation)
        {
            WriteLog(tb_e_Header.HeaderID, operation);
        }

        public static void WriteLog(int headerID, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetTb_e_HeaderLogEvent(operation),
                new StringBuilder()
                .Append("列编号").Append(": ").Append(headerID.ToString()).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Only Remove, Add and Save map to an event. Other operations throw ArgumentException
        /// before LogHelper is called.
        /// </summary>
        private static LogEventEnum GetTb_e_HeaderLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_HeaderRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_HeaderAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_HeaderSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
