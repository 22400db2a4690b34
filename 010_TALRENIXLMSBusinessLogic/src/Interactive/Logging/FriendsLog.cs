/*
 * Holds two static log writers, one for user privacy records and one for friend records, which
 * share the same shape. Each has an entity overload that reduces to the integer ID. Each ID
 * overload maps the operation to a table-specific log event, then passes the event, the text "编号:
 * {id}" and the operation name to LogHelper. Only Remove, Add and Save are mapped; any other
 * operation throws ArgumentException before logging.
 */
namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    using System;
    using System.Text;

    using TALRENIX.LMS.BusinessEntities.Interactive;
    using TALRENIX.LMS.BusinessLogic.Logging;

    /// <summary>
    /// 表"LMS_UserPrivacy"日志记录
    /// </summary>
    internal static class UserPrivacyLog
    {
        /// <summary>
        /// 写"LMS_UserPrivacy"日志
        /// </summary>
        /// <param name="userPrivacy">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(UserPrivacy userPrivacy, BaseOperationEnum operation)
        {
            // A null entity throws when ID is read, before LogHelper is reached.
            WriteLog(userPrivacy.ID, operation);
        }

        /// <summary>
        /// 写"LMS_UserPrivacy"日志
        /// </summary>
        /// <param name="iD">主体的id</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int iD, BaseOperationEnum operation)
        {
            // The event lookup runs first, so an unmapped operation throws before the message
            // string is built. For ID 7 the message is "编号: 7".
            LogHelper.WriteBusinessLog(
                GetUserPrivacyLogEvent(operation),
                new StringBuilder("编号").Append(": ").Append(iD.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志描述
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志描述</returns>
        private static LogEventEnum GetUserPrivacyLogEvent(BaseOperationEnum operation)
        {
            // Picks the UserPrivacy-specific event for each of the three supported operations.
            switch (operation)
            {
                case BaseOperationEnum.Remove: return LogEventEnum.UserPrivacyRemove;
                case BaseOperationEnum.Add: return LogEventEnum.UserPrivacyAdd;
                case BaseOperationEnum.Save: return LogEventEnum.UserPrivacySave;
                // Any operation outside Remove, Add and Save is rejected rather than logged under
                // a default event.
                default: throw new ArgumentException("操作类型");
            }
        }
    }

    /// <summary>
    /// 表"LMS_Friends"日志记录
    /// </summary>
    internal static class FriendsLog
    {
        /// <summary>
        /// 写"LMS_Friends"日志
        /// </summary>
        /// <param name="friends">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Friends friends, BaseOperationEnum operation)
        {
            // Uses the Friends entity's ID, so the entry identifies the relation row, not either
            // user.
            WriteLog(friends.ID, operation);
        }

        /// <summary>
        /// 写"LMS_Friends"日志
        /// </summary>
        /// <param name="iD">主体的id</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int iD, BaseOperationEnum operation)
        {
            // Same message format as the privacy log, so entries are distinguished only by their
            // event value.
            LogHelper.WriteBusinessLog(
                GetFriendsLogEvent(operation),
                new StringBuilder("编号").Append(": ").Append(iD.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志描述
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>日志描述</returns>
        private static LogEventEnum GetFriendsLogEvent(BaseOperationEnum operation)
        {
            // Maps operations to Friends events; the mapping differs from UserPrivacy only in the
            // target enum values.
            switch (operation)
            {
                case BaseOperationEnum.Remove: return LogEventEnum.FriendsRemove;
                case BaseOperationEnum.Add: return LogEventEnum.FriendsAdd;
                case BaseOperationEnum.Save: return LogEventEnum.FriendsSave;
                // An unsupported operation throws here, and the caller's data change has already
                // happened by then.
                default: throw new ArgumentException("操作类型");
            }
        }
    }
}
