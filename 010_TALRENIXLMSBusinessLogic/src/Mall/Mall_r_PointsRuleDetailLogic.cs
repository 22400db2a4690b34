/*
 * Manages points-rule details and writes an operation log entry after every change. Each write
 * calls the shared data-access object first and logs only afterwards, so a failing database call
 * throws before anything is logged. Add and Save log the whole entity, while Remove and
 * ModifyStatus have only the rule ID to log. GetById turns a missing row into an exception; the
 * other reads pass straight through.
 */
using System.Data;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Mall.Exceptions;
using TALRENIX.LMS.BusinessLogic.Mall.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Mall;

namespace TALRENIX.LMS.BusinessLogic.Mall
{
    /// <summary>
    /// 积分策略明细业务逻辑类
    /// </summary>
    public class Mall_r_PointsRuleDetailLogic
    {
        private static readonly Mall_r_PointsRuleDetailDataAccess mall_r_PointsRuleDetailDal = new Mall_r_PointsRuleDetailDataAccess();

        /// <summary>
        /// 添加积分策略明细
        /// </summary>
        public void Add(Mall_r_PointsRuleDetail mall_r_PointsRuleDetail)
        {
            mall_r_PointsRuleDetailDal.Add(mall_r_PointsRuleDetail);
            // Logged only after the insert returns, under the Add operation.
            Mall_r_PointsRuleDetailLog.WriteLog(mall_r_PointsRuleDetail, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 保存积分策略明细
        /// </summary>
        public void Save(Mall_r_PointsRuleDetail mall_r_PointsRuleDetail)
        {
            mall_r_PointsRuleDetailDal.Save(mall_r_PointsRuleDetail);
            Mall_r_PointsRuleDetailLog.WriteLog(mall_r_PointsRuleDetail, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 删除积分策略明细
        /// </summary>
        public void Remove(int ruleID)
        {
            mall_r_PointsRuleDetailDal.Remove(ruleID);
            // The row is already deleted at this point, so only its ID goes to the log.
            Mall_r_PointsRuleDetailLog.WriteLog(ruleID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 启用或停用积分策略明细
        /// </summary>
        public void ModifyStatus(int ruleID, int status)
        {
            mall_r_PointsRuleDetailDal.ModifyStatus(ruleID, status);
            // BaseOperationEnum has no status operation, so the change is logged as Save, and the
            // new status value is not passed to the log.
            Mall_r_PointsRuleDetailLog.WriteLog(ruleID, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主键获取积分策略明细
        /// </summary>
        /// <exception cref="Mall_r_PointsRuleDetailNotFoundException" />
        public Mall_r_PointsRuleDetail GetById(int ruleID)
        {
            Mall_r_PointsRuleDetail mall_r_PointsRuleDetail = mall_r_PointsRuleDetailDal.GetById(ruleID);
            if (mall_r_PointsRuleDetail == null)
            {
                // A null from the data layer means no detail has this rule ID.
                throw new Mall_r_PointsRuleDetailNotFoundException(ruleID);
            }
            return mall_r_PointsRuleDetail;
        }

        /// <summary>
        /// 按状态获取积分策略明细
        /// </summary>
        public DataTable GetAllPointsRuleDetail(int status)
        {
            return mall_r_PointsRuleDetailDal.GetAllPointsRuleDetail(status);
        }

        /// <summary>
        /// 积分策略的每日积分
        /// </summary>
        public int GetDayPointsByRuleID(int ruleID)
        {
            return mall_r_PointsRuleDetailDal.GetDayPointsByRuleID(ruleID);
        }
    }
}
