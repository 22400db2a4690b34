/*
 * Lists the personalization user controls of one control type by forwarding the type ID and status
 * filter to a UserControlsDataAccess that belongs to this instance.
 */
using System.Collections.Generic;

using TALRENIX.LMS.DataAccess.SQLServer.Personalization;
using TALRENIX.LMS.BusinessEntities.Personalization;

namespace TALRENIX.LMS.BusinessLogic.Personalization
{
    /// <summary>
    /// 个性化用户控件业务逻辑类
    /// </summary>
    public class UserControlsLogic
    {
        /// <summary>
        /// Each logic object creates its own data access object, unlike the static shared instances
        /// in the other logic classes.
        /// </summary>
        private readonly UserControlsDataAccess DAL_ACCESS = new UserControlsDataAccess();

        /// <summary>
        /// 得到某控件类型下的用户控件
        /// </summary>
        /// <param name="typeid">控件类型编号</param>
        /// <param name="statusfilter">-1:全部;0:停用;1:启用</param>
        public List<UserControlInfo> GetUserControlsByTypeID(int typeid, int statusfilter)
        {
            // The status filter is not range-checked here, so values outside -1, 0 and 1 go
            // through unchanged.
            return DAL_ACCESS.GetUserControlsByTypeID(typeid, statusfilter);
        }
    }
}
