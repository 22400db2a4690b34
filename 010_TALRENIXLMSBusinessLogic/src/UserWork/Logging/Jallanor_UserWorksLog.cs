/*
 * Writes business-log entries for user works add, remove and save operations. The entity overload
 * passes WorksID to the ID overload. That overload chooses a log event from the operation and
 * writes a fixed label, ": " and the ID, for example the label followed by ": 3" for WorksID 3,
 * with the operation name from LogHelper.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.UserWork;


namespace TALRENIX.LMS.BusinessLogic.UserWork.Logging
{
    internal static class Jallanor_UserWorksLog
    {
        #region 用户作品日志

        public static void WriteLog(Jallanor_UserWorks jallanor_UserWorks, BaseOperationEnum operation)
        {
            WriteLog(jallanor_UserWorks.WorksID, operation);
        }

        public static void WriteLog(int worksID, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetJallanor_UserWorksLogEvent(operation),
                new StringBuilder()
                .Append("作品编号").Append(": ").Append(worksID.ToString()).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Only Remove, Add and Save map to events. Any other operation throws ArgumentException,
        /// so no entry is written.
        /// </summary>
        private static LogEventEnum GetJallanor_UserWorksLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Jallanor_UserWorksRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Jallanor_UserWorksAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Jallanor_UserWorksSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
