/*
 * Writes business log entries for points rule detail changes, labelled with the rule id and mapped
 * from the generic operation to a specific log event.
 */
using System;

using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Mall;
namespace TALRENIX.LMS.BusinessLogic.Mall.Logging
{
    /// <summary>
    /// 类名:Mall_r_PointsRuleDetailLog.cs
    /// 摘要:Mall_r_PointsRuleDetailLog 
    /// </summary>
    internal static class Mall_r_PointsRuleDetailLog
    {
        /// <summary>
        /// Only RuleID is taken from the entity.
        /// </summary>
        public static void WriteLog(Mall_r_PointsRuleDetail mall_r_PointsRuleDetail, BaseOperationEnum operation)
        {
            WriteLog(mall_r_PointsRuleDetail.RuleID, operation);
        }

        public static void WriteLog(int ruleID, BaseOperationEnum operation)
        { 
            // The event lookup runs first, so an operation other than Add, Save or Remove throws
            // ArgumentException before any log entry is written.
            LogHelper.WriteBusinessLog(GetMall_r_PointsRuleDetailLogEvent(operation), string.Concat("积分策略明细编号",": ",ruleID.ToString()),LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetMall_r_PointsRuleDetailLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove: return LogEventEnum.Mall_r_PointsRuleDetailRemove;
                case BaseOperationEnum.Add: return LogEventEnum.Mall_r_PointsRuleDetailAdd;
                case BaseOperationEnum.Save: return LogEventEnum.Mall_r_PointsRuleDetailSave;
                default: throw new ArgumentException("操作类型");
            }
        }

        
    }
}
