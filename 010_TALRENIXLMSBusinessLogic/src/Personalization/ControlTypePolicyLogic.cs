/*
 * Maps a policy path to the string of control type IDs stored for it, and can also load those
 * control types. Both methods reject a null path and pass the path on unchanged.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.SQLServer.Personalization;
using TALRENIX.LMS.BusinessEntities.Personalization;

namespace TALRENIX.LMS.BusinessLogic.Personalization
{
    /// <summary>
    /// 系统控件的策略服务类
    /// </summary>
    public class ControlTypePolicyLogic
    {
        #region 引用接口类
        /// <summary>
        /// Each instance creates and keeps its own policy data access object.
        /// </summary>
        private readonly ControlTypePolicyDatatAccess DAL_ACCESS = new ControlTypePolicyDatatAccess();
        #endregion

        #region GetControlTypePolicyByPath(获取指定策略的控件)

        /// <summary>
        /// 获取指定策略的控件
        /// </summary>
        /// <param name="path">策略的URI绝对路径</param>
        /// <returns>返回控件对象 </returns>
        public string GetControlTypePolicyByPath(string path)
        {
            string ids = null;
            // Only null is rejected, and it throws NullReferenceException. An empty path still
            // goes to the database.
            if (path == null) throw new NullReferenceException("path参数不能为空");
            ids = DAL_ACCESS.GetControlTypePolicyByPath(path);
            return ids;
        }
        #endregion

        #region 获取指定策略的控件对象(GetControlTypesByPath)
        /// <summary>
        /// 获取指定策略的控件对象
        /// </summary>
        /// <param name="path">策略的URI绝对路径</param>
        /// <returns>返回一对控件对象列表</returns>
        public List<ControlType> GetControlTypesByPath(string path)
        {
            string ids = null;
            if (path == null) throw new NullReferenceException("path参数不能为空");
            ids = DAL_ACCESS.GetControlTypePolicyByPath(path);
            // This makes its own ControlTypeDataAccess instead of calling ControlTypeLogic, so the
            // ID check in that class is not applied here.
            ControlTypeDataAccess dac = new ControlTypeDataAccess();
            List<ControlType> list = null;
            // When no IDs come back, the method returns null rather than an empty list. An empty
            // ID string is still passed to the lookup.
            if (ids != null)
                list = dac.GetControlTypeByIDs(ids);
            return list;
        } 
        #endregion
    }
}
