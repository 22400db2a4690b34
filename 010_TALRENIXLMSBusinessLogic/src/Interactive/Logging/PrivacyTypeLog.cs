/*
 * Writes a business log entry when a privacy category is added, removed or saved. The entity
 * overload reduces to the ID overload. That overload builds a message from a label, a colon and
 * the ID, and passes it to LogHelper with an event chosen from the operation and with the
 * operation's display name. Only Add, Remove and Save map to an event, and any other operation
 * throws.
 */
#region Using Directives

using System;
using System.Text;

using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    internal static class PrivacyTypeLog
    {
        #region 写PrivacyType日志
        /// <summary>
        /// 写PrivacyType日志
        /// </summary>
        /// <param name="privacyType">PrivacyType实体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(PrivacyType privacyType, BaseOperationEnum operation)
        {
            // The entity is dereferenced here, so a null privacyType throws NullReferenceException
            // and nothing is logged.
            WriteLog(privacyType.PrivacyTypeID, operation);
        }

        /// <summary>
        /// 写PrivacyType日志
        /// </summary>
        /// <param name="privacyTypeID">隐私类别ID</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Int32 privacyTypeID, BaseOperationEnum operation)
        {
            // Arguments are evaluated left to right, so an unsupported operation throws before the
            // message is built or LogHelper is reached.
            LogHelper.WriteBusinessLog(GetPrivacyTypeLogEvent(operation),
                new StringBuilder().Append("隐私类别编号").Append(": ").Append(privacyTypeID.ToString()).ToString(),
                    LogHelper.GetOperationName(operation));
            
        }
        #endregion

        #region GetPrivacyTypeLogEvent

        /// <summary>
        /// 获得PrivacyType日志事件枚举
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetPrivacyTypeLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.PrivacyTypeRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.PrivacyTypeAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.PrivacyTypeSave;
                default:
                    // Every other BaseOperationEnum value ends here, so callers must pass one of
                    // the three mapped operations.
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
