/*
 * Handles portal user controls through one static data-access object that all instances share.
 * Add, Remove, Save and GetPagedList pass straight through to it. GetById turns a missing row into
 * Site_Config_UsercontrolNotFoundException, so callers get either an entity or an exception, never
 * null.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// 门户用户控件数据处理类
    /// </summary>
    public class Site_Config_UsercontrolLogic
    {
        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly Site_Config_UsercontrolDataAccess site_Config_UsercontrolDal = new Site_Config_UsercontrolDataAccess();

        /// <summary>
        /// 添加
        /// </summary>
        public void Add(Site_Config_Usercontrol site_Config_Usercontrol)
        {
            // The entity goes to the data layer unchanged. This class does no checks before the
            // insert.
            site_Config_UsercontrolDal.Add(site_Config_Usercontrol);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(int iD)
        {
            // Deletes by iD. This layer does not check first that the row exists.
            site_Config_UsercontrolDal.Remove(iD);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(Site_Config_Usercontrol site_Config_Usercontrol)
        {
            // Passes the whole entity to the data layer to update.
            site_Config_UsercontrolDal.Save(site_Config_Usercontrol);
        }

        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <exception cref="Site_Config_UsercontrolNotFoundException" />
        public Site_Config_Usercontrol GetById(int iD)
        {
            // The data layer returns null when no row has this iD.
            Site_Config_Usercontrol site_Config_Usercontrol = site_Config_UsercontrolDal.GetById(iD);
            // A missing row becomes an exception instead of a null return.
            if (site_Config_Usercontrol == null)
            {
                // The iD is kept on the exception so a handler can report which control was
                // missing.
                throw new Site_Config_UsercontrolNotFoundException(iD);
            }
            // Reached only after a successful lookup, so the result is not null.
            return site_Config_Usercontrol;
        }

        /// <summary>
        /// 分页查询列表
        /// </summary>
        public List<Site_Config_Usercontrol> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The paging, sorting and filter arguments go through unchanged. totalRecords comes
            // back from the data layer for the whole filtered set, which the caller needs to work
            // out the page count beside the one page returned.
            return site_Config_UsercontrolDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
