/*
 * Writes business-log entries for courseware add, remove and save operations. Callers pass either
 * the courseware entity or its ID; the entity overload forwards the ID. The ID overload maps the
 * operation to a log event and writes a message made of a fixed label, ": " and the ID, so ID 42
 * yields the label followed by ": 42".
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.CourseWare;


namespace TALRENIX.LMS.BusinessLogic.CourseWare.Logging
{
    internal static class Rs_e_CoursewareLog
    {
        #region 课件日志

        public static void WriteLog(Rs_e_Courseware rs_e_Courseware, BaseOperationEnum operation)
        {
            WriteLog(rs_e_Courseware.CoursewareID, operation);
        }

        public static void WriteLog(int coursewareID, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetRs_e_CoursewareLogEvent(operation),
                new StringBuilder()
                .Append("课件编号").Append(": ").Append(coursewareID.ToString()).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Only Remove, Add and Save have a matching event. Any other operation value throws
        /// ArgumentException, so WriteLog fails before anything is logged.
        /// </summary>
        private static LogEventEnum GetRs_e_CoursewareLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Rs_e_CoursewareRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Rs_e_CoursewareAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Rs_e_CoursewareSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
