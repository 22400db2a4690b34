/*
 * Looks up control types by one numeric ID or by a string of IDs, checking the argument before
 * passing it to an instance-owned ControlTypeDataAccess.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.SQLServer.Personalization;
using TALRENIX.LMS.BusinessEntities.Personalization;

namespace TALRENIX.LMS.BusinessLogic.Personalization
{
    /// <summary>
    /// 系统控件服务类
    /// </summary>
    public class ControlTypeLogic
    {
        #region 引用接口类
        /// <summary>
        /// Each ControlTypeLogic instance creates and keeps its own data access object.
        /// </summary>
        private readonly ControlTypeDataAccess DAL_ACCESS = new ControlTypeDataAccess();
        #endregion

        #region GetControlTypeByID(获取控件对象)
        /// <summary>
        /// 获取控件对象
        /// </summary>
        /// <param name="typeid">控件TypeID</param>
        /// <returns>控件对象</returns>
        public ControlType GetControlTypeByID(int typeid)
        {
            // Zero and negative IDs are rejected, so 1 is the smallest ID that reaches the
            // database.
            if (typeid <= 0) throw new ArgumentException("typeid参数要大于0");
            return DAL_ACCESS.GetControlTypeByID(typeid);
        } 
        #endregion

        #region GetControlTypeByIDs(获取多个控件对象)

        /// <summary>
        /// 获取多个控件对象
        /// </summary>
        /// <param name="typeids">控件id的逗号分隔字符</param>
        /// <returns>控件对象列表</returns>
        public List<ControlType> GetControlTypesByIDs(string typeids)
        {
            // Only null is rejected, and it throws NullReferenceException. An empty string is
            // passed on.
            if (typeids == null) throw new NullReferenceException("typeids 参数不能为空");
            return DAL_ACCESS.GetControlTypeByIDs(typeids);
        } 
        #endregion
    }
}
