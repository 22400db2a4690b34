/*
 * Gives read-only access to all points rules, passed straight through to a data-access object
 * shared by every instance; this class has no write methods.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.DataAccess.SQLServer.Mall;

namespace TALRENIX.LMS.BusinessLogic.Mall
{
    /// <summary>
    /// 积分策略业务逻辑类
    /// </summary>
    public class Mall_e_PointsRuleLogic
    {
        private static readonly Mall_e_PointsRuleDataAccess mall_e_PointsRuleDal = new Mall_e_PointsRuleDataAccess();

        /// <summary>
        /// 获取全部积分策略
        /// </summary>
        public List<Mall_e_PointsRule> GetAll()
        {
            return mall_e_PointsRuleDal.GetAll();
        }
    }
}
