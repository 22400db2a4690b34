/*
 * Manages environment types through one shared static data access object, with no caching or
 * logging. Remove by entity reduces to remove by ID, and remove by list runs those removals in one
 * TransactionScope. GetById throws Site_EnvironmentTypeNotFoundException rather than returning
 * null. GetPagedList hands back its total through an out parameter, so the paged list and its
 * count come from one call and nothing is kept on the instance.
 */
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.DataAccess.SQLServer;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic.Caching;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Security;
using System.Transactions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.BusinessLogic.Site.Resources;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// 表Site_EnvironmentType管理器类
    /// </summary>
    public partial class Site_EnvironmentTypeLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>       
        private static readonly Site_EnvironmentTypeDataAccess site_EnvironmentTypeDal = new Site_EnvironmentTypeDataAccess();

        /// <summary>
        /// 添加新实例
        /// </summary>
        /// <param name="site_EnvironmentType">实例对象</param>
        public void Add(Site_EnvironmentType site_EnvironmentType)
        {

            //添加实例
            site_EnvironmentTypeDal.Add(site_EnvironmentType);
        }

        /// <summary>
        /// 根据主键删除实例
        /// </summary>       
        public void Remove(int iD)
        {
            //删除实例
            site_EnvironmentTypeDal.Remove(iD);
        }

        /// <summary>
        /// 删除实例
        /// </summary>
        /// <param name="site_EnvironmentType">实例对象</param>
        public void Remove(Site_EnvironmentType site_EnvironmentType)
        {
            // Only the ID is taken from the entity, so a null entity throws NullReferenceException
            // before the data access call.
            Remove(site_EnvironmentType.ID);
        }

        /// <summary>
        /// 删除实例
        /// </summary>
        /// <param name="site_EnvironmentTypes">实例对象集合</param>
        public void Remove(List<Site_EnvironmentType> site_EnvironmentTypes)
        {
            //开启事务处理批量删除操作，要么全部执行成功，
            //要么全部失败
            using (TransactionScope scope = new TransactionScope())
            {
                // An empty list commits with nothing removed, and a null list throws at the
                // foreach. If any removal throws, Complete is skipped and work that enlisted in
                // the ambient transaction is rolled back.
                foreach (Site_EnvironmentType site_EnvironmentType in site_EnvironmentTypes)
                {
                    // Each item goes through the ID overload in list order, all inside the same
                    // scope.
                    Remove(site_EnvironmentType);
                }

                //正常退出
                scope.Complete();
            }
        }

        /// <summary>
        /// 保存实例（包括添加和更新）
        /// </summary>
        /// <param name="site_EnvironmentType">实例对象</param>
        public void Save(Site_EnvironmentType site_EnvironmentType)
        {
            //保存实例
            site_EnvironmentTypeDal.Save(site_EnvironmentType);
        }

        /// <summary>
        /// 根据主键查询实例
        /// </summary>
        /// <returns>实例对象</returns>
        public Site_EnvironmentType GetById(int iD)
        {
            //获取实例
            Site_EnvironmentType site_EnvironmentType = site_EnvironmentTypeDal.GetById(iD);

            //检查查询结果
            if (site_EnvironmentType == null)
            {
                //如果查询结果为null则抛出异常
                throw new Site_EnvironmentTypeNotFoundException(iD);
            }

            //返回查询结果
            return site_EnvironmentType;
        }

        /// <summary>
        /// 获取所有实例
        /// </summary>
        /// <returns>实例列表</returns>
        public List<Site_EnvironmentType> GetAll()
        {
            //执行查询
            List<Site_EnvironmentType> site_EnvironmentTypes = site_EnvironmentTypeDal.GetAll();

            //返回查询结果
            return site_EnvironmentTypes;
        }

        /// <summary>
        /// 根据查询条件进行分页查询
        /// </summary>
        /// <param name="startRowIndex">开始记录数</param>
        /// <param name="maximumRows">显示时最大记录数</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="criteria">查询条件</param>
        /// <param name="totalRecords">总记录数</param>
        /// <returns>实例列表</returns>
        public List<Site_EnvironmentType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            //执行查询
            List<Site_EnvironmentType> site_EnvironmentTypes = site_EnvironmentTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);

            //返回查询结果
            return site_EnvironmentTypes;
        }
    }
}
