/*
 * Writes a business log entry when a points-rule record is removed, added or saved. Both WriteLog
 * overloads end in the ID overload. That overload picks the log event type from the operation and
 * passes LogHelper a message holding the rule ID, together with the operation's name.
 */
using System;
using System.Text;

using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Mall;


namespace TALRENIX.LMS.BusinessLogic.Mall.Logging
{
    internal static class Mall_e_PointsRuleLog
    {
        /// <summary>
        /// 操作数据表日志记录
        /// </summary>
        /// <param name="mall_e_PointsRule">表实体</param>
        /// <param name="operation">操作类别</param>
        public static void WriteLog(Mall_e_PointsRule mall_e_PointsRule, BaseOperationEnum operation)
        {
            // Only the entity's PointsRuleID is logged, so the entity must not be null.
            WriteLog(mall_e_PointsRule.PointsRuleID, operation);
        }

        /// <summary>
        /// 操作数据表日志记录
        /// </summary>
        /// <param name="pointsRuleID">表主键编号</param>
        /// <param name="operation">操作类别</param>
        public static void WriteLog(int pointsRuleID,BaseOperationEnum operation)
        {
            // The event type is worked out before the message is built, so an unsupported
            // operation throws before anything is logged. For ID 42 the message reads 积分策略编号: 42.
            LogHelper.WriteBusinessLog(GetMall_e_PointsRuleLogEvent(operation), new StringBuilder()
                .Append("积分策略编号")
                .Append(": ")
                .Append(pointsRuleID.ToString())
                .ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 根据参数operation得到日志事件类型
        /// </summary>
        /// <param name="operation">操作类别</param>
        /// <returns>返回日志事件类型</returns>
        private static LogEventEnum GetMall_e_PointsRuleLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save have log events; any other BaseOperationEnum value throws
            // ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Mall_e_PointsRuleRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Mall_e_PointsRuleAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Mall_e_PointsRuleSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
