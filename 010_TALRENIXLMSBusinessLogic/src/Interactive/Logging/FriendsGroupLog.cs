/*
 * Writes business-log entries for friend-group add, remove and save operations. The entity
 * overload reduces to the numeric ID overload. That overload resolves the operation to a
 * group-specific log event, builds a one-line message from the ID, and passes both to LogHelper
 * together with the operation's display name.
 */
using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
    /// <summary>
    /// 好友分组日志
    /// </summary>
    static class FriendsGroupLog
    {
        #region WriteLog

        /// <summary>
        /// 写好友分组业务日志
        /// </summary>
        /// <param name="friendsGroup">好友分组实体</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.Interactive.FriendsGroup"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(FriendsGroup friendsGroup, BaseOperationEnum operation)
        {
            // Only the group's ID is logged, so this overload just forwards FriendsGroupID; a null
            // entity throws when the property is read.
            WriteLog(friendsGroup.FriendsGroupID, operation);
        }

        /// <summary>
        /// 写好友分组业务日志
        /// </summary>
        /// <param name="friendsGroupID">好友分组编号</param>
        /// <param name="operation">重要操作类型</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.Interactive.FriendsGroup"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        public static void WriteLog(int friendsGroupID, BaseOperationEnum operation)
        {
            // Arguments evaluate left to right, so an unsupported operation throws before
            // WriteBusinessLog is reached. For ID 42 the message reads "好友分组编号: 42".
            LogHelper.WriteBusinessLog(GetFriendsGroupLogEvent(operation),
                new StringBuilder().Append("好友分组编号").Append(": ").Append(friendsGroupID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 好友分组日志事件类型
        /// </summary>
        /// <param name="operation">重要操作类型</param>
        /// <returns>日志事件类型</returns>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum"/>
        /// <seealso cref="TALRENIX.LMS.BusinessLogic.Logging.LogEventEnum"/>
        private static LogEventEnum GetFriendsGroupLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save have group-specific events; any other BaseOperationEnum
            // value raises ArgumentException and nothing is logged.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.FriendsGroupRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.FriendsGroupAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.FriendsGroupSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
