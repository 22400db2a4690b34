/*
 * Handles function types through one static data-access object that all instances share. Add,
 * Remove, Save and GetPagedList pass straight through. GetById turns a missing row into
 * Site_FunctionTypeNotFoundException, so a lookup returns an entity or throws and never returns
 * null.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// 功能类型数据处理类
    /// </summary>
    public class Site_FunctionTypeLogic
    {
        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly Site_FunctionTypeDataAccess site_FunctionTypeDal = new Site_FunctionTypeDataAccess();

        /// <summary>
        /// 添加
        /// </summary>
        public void Add(Site_FunctionType site_FunctionType)
        {
            // The entity goes to the data layer unchanged. No checks are made here.
            site_FunctionTypeDal.Add(site_FunctionType);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(int typeID)
        {
            // Deletes by typeID. This layer does not check first that the row exists.
            site_FunctionTypeDal.Remove(typeID);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(Site_FunctionType site_FunctionType)
        {
            // Passes the whole entity to the data layer to update.
            site_FunctionTypeDal.Save(site_FunctionType);
        }

        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <exception cref="Site_FunctionTypeNotFoundException" />
        public Site_FunctionType GetById(int typeID)
        {
            // The data layer returns null when no function type has this typeID.
            Site_FunctionType site_FunctionType = site_FunctionTypeDal.GetById(typeID);
            // A missing row becomes an exception, so callers need no null check.
            if (site_FunctionType == null)
            {
                // For example, GetById(3) with no type 3 throws an exception whose ID is 3.
                throw new Site_FunctionTypeNotFoundException(typeID);
            }
            return site_FunctionType;
        }

        /// <summary>
        /// 分页查询列表
        /// </summary>
        public List<Site_FunctionType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The filter, sort and paging values go through unchanged. totalRecords is set by the
            // data layer so the caller can page through the results.
            return site_FunctionTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
