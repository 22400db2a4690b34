/*
 * Writes a business log entry for changes to courseware expand info records. The entity overload
 * reduces to the numeric ID. The ID overload maps the operation to a log event and builds the
 * message text, then hands both to LogHelper. Only Remove, Add and Save are mapped, and any other
 * operation throws before anything is written.
 */
namespace TALRENIX.LMS.BusinessLogic.CourseWare.Logging
{
    using System;
    using System.Text;

    using TALRENIX.LMS.BusinessEntities.CourseWare;
    using TALRENIX.LMS.BusinessLogic.Logging;

    /// <summary>
    /// 表"Rs_e_CoursewareExpandInfo"日志记录
    /// </summary>
    internal static class Rs_e_CoursewareExpandInfoLog
    {
        /// <summary>
        /// 写"Rs_e_CoursewareExpandInfo"日志
        /// </summary>
        /// <param name="rs_e_CoursewareExpandInfo">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo, BaseOperationEnum operation)
        {
            // Reads ExpandInfoID from the entity, so a null entity throws here before any log is
            // written.
            WriteLog(rs_e_CoursewareExpandInfo.ExpandInfoID, operation);
        }

        /// <summary>
        /// 写"Rs_e_CoursewareExpandInfo"日志
        /// </summary>
        /// <param name="expandInfoID">主体的id</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int expandInfoID, BaseOperationEnum operation)
        {
            // Arguments are evaluated left to right, so an unmapped operation throws in the event
            // lookup before the message is built. For ID 42 the message is "课件扩展信息编号: 42".
            LogHelper.WriteBusinessLog(
                GetRs_e_CoursewareExpandInfoLogEvent(operation),
                new StringBuilder("课件扩展信息编号").Append(": ").Append(expandInfoID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志描述
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志描述</returns>
        private static LogEventEnum GetRs_e_CoursewareExpandInfoLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove: return LogEventEnum.Rs_e_CoursewareExpandInfoRemove;
                case BaseOperationEnum.Add: return LogEventEnum.Rs_e_CoursewareExpandInfoAdd;
                case BaseOperationEnum.Save: return LogEventEnum.Rs_e_CoursewareExpandInfoSave;
                // Any operation other than the three above raises ArgumentException, so callers
                // must pass Remove, Add or Save.
                default: throw new ArgumentException("操作类型");
            }
        }
    }
}
