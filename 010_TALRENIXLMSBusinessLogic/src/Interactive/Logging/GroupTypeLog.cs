/*
 * Logs group type changes. The entity overload reduces to GroupTypeID. The ID overload picks a
 * GroupType log event and writes the message "编号: {id}" with the operation name through LogHelper.
 * Only Remove, Add and Save are accepted, and any other operation throws ArgumentException.
 */
namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    using System;
    using System.Text;

    using TALRENIX.LMS.BusinessEntities.Interactive;
    using TALRENIX.LMS.BusinessLogic.Logging;

    /// <summary>
    /// 表"LMS_GroupType"日志记录
    /// </summary>
    internal static class GroupTypeLog
    {
        /// <summary>
        /// 写"LMS_GroupType"日志
        /// </summary>
        /// <param name="groupType">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(GroupType groupType, BaseOperationEnum operation)
        {
            // A null entity throws here when GroupTypeID is read.
            WriteLog(groupType.GroupTypeID, operation);
        }

        /// <summary>
        /// 写"LMS_GroupType"日志
        /// </summary>
        /// <param name="groupTypeID">主体的id</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int groupTypeID, BaseOperationEnum operation)
        {
            // The event is resolved before the message, so invalid operations fail fast; ID 3
            // gives "编号: 3".
            LogHelper.WriteBusinessLog(
                GetGroupTypeLogEvent(operation),
                new StringBuilder("编号").Append(": ").Append(groupTypeID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志描述
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志描述</returns>
        private static LogEventEnum GetGroupTypeLogEvent(BaseOperationEnum operation)
        {
            // Each supported operation maps to its own GroupType event.
            switch (operation)
            {
                case BaseOperationEnum.Remove: return LogEventEnum.GroupTypeRemove;
                case BaseOperationEnum.Add: return LogEventEnum.GroupTypeAdd;
                case BaseOperationEnum.Save: return LogEventEnum.GroupTypeSave;
                // Rejects operations other than the three mapped ones.
                default: throw new ArgumentException("操作类型");
            }
        }
    }
}
