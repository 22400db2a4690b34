/*
 * Puts a cache in front of the template data-access object for reads by id. GetById checks the
 * shared business cache under the Site_Template category with the id's string form as key, and
 * falls back to the database on a miss, caching what it loads. Remove and Save change the database
 * and then evict the matching entry, which keeps later GetById calls from serving the old object.
 * Removing a list wraps the per-item removals in one TransactionScope. Add, GetAll and
 * GetPagedList bypass the cache entirely.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.SQLServer.Site;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Caching;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// Site_Template业务逻辑类。
    /// </summary>
    /// <FileName>Site_TemplateLogic.cs</FileName>
    public class Site_TemplateLogic
    {
        #region static fields
        /// <summary>
        /// Static fields, shared by all instances of Site_TemplateLogic, so creating many logic
        /// objects does not create more data-access objects or cache handles.
        /// </summary>
        private static readonly Site_TemplateDataAccess site_TemplateDal = new Site_TemplateDataAccess();
        private static readonly ICache CacheHelper = BizCacheManager.GetInstance();
        #endregion
        
        #region methods

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="site_Template">需要添加的实体对象</param>
        public void Add(Site_Template site_Template)
        {
            site_TemplateDal.Add(site_Template);
        }
        /// <summary>
        /// 根据实体编号删除实体,同时清除缓存
        /// </summary>
        /// <param name="templateID">实体编号</param>
        public void Remove(Int32 templateID)
        {
            site_TemplateDal.Remove(templateID);

            // Eviction follows the delete and uses the same key form as GetById,
            // templateID.ToString(), so a later lookup misses the cache and finds no row.
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Site_Template, templateID.ToString());
        }

        /// <summary>
        /// 根据实体对象删除实体,同时清除缓存
        /// </summary>
        /// <param name="site_Template">需要删除的实体对象</param>
        public void Remove(Site_Template site_Template)
        {
            // Delegates to the id overload, so removing by entity and removing by id evict the
            // same cache entry.
            Remove(site_Template.TemplateID);
        }

        /// <summary>
        ///  根据传入的实体模板列表做事务型删除,同时这将清除缓存
        /// </summary>
        /// <param name="site_Templates">需要删除的实体模板列表</param>
        public void Remove(List<Site_Template> site_Templates)
        {
            // The deletes below run under this ambient transaction. Complete is only reached when
            // every item was removed without an exception. Otherwise disposing the scope aborts
            // it, while cache entries already evicted remain evicted. A null list throws at the
            // foreach, and an empty list does nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Site_Template site_Template in site_Templates)
                {
                    Remove(site_Template);
                }

                scope.Complete();
            }
            
        }

        /// <summary>
        /// 根据传入的Site_Template的属性更新数据库,同时这将清除缓存。
        /// </summary>
        /// <param name="site_Template">需要更新的实体对象</param>
        public void Save(Site_Template site_Template)
        {
            site_TemplateDal.Save(site_Template);

            // Without this eviction GetById would keep returning the cached object with the values
            // from before the save.
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Site_Template, site_Template.TemplateID.ToString());
        }

        /// <summary>
        /// 根据编号返回一Site_Template实体,同时会首先尝试从缓存里面获取实体,
        /// 如果失败才会从数据库中提取。
        /// </summary>
        /// <param name="templateID">实体编号</param>
        /// <returns>Site_Template实体</returns>
        public Site_Template GetById(int templateID)
        {
            // A null result here means the id is not cached, and the entity is then fetched from
            // the database.
            Site_Template item = CacheHelper.GetCacheItem<Site_Template>(BizCacheItemEnum.Site_Template, templateID.ToString());

            if (item == null)
            {
                item = site_TemplateDal.GetById(templateID);
                // An id with no row throws a plain Exception naming the id rather than returning
                // null. For id 12 the message contains "12".
                if (item == null) { throw new Exception(string.Format("未找到编号为\"{0}\"信息！", templateID)); }

                // Only entities that exist are cached; repeated lookups of an unknown id each
                // reach the database and throw.
                CacheHelper.AddCacheItem(BizCacheItemEnum.Site_Template, templateID.ToString(), item);
            }
            return item;
        }

        /// <summary>
        /// 返回全部Site_Template列表
        /// </summary>
        /// <returns>Site_Template列表</returns>
        public List<Site_Template> GetAll()
        {
            return site_TemplateDal.GetAll();
        }

        /// <summary>
        /// 根据查询条件获取分页列表
        /// </summary>
        /// <param name="startRowIndex">起始页码</param>
        /// <param name="maximumRows">每页大小</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="criteria">查询条件</param>
        /// <param name="totalRecords">出参告诉调用者此次查询获得的总数是多少</param>
        /// <returns>获取分页列表</returns>
        public List<Site_Template> GetPagedList(Int32 startRowIndex, Int32 maximumRows, string sortExpression, string criteria, out Int32 totalRecords)
        {
            // Pure pass-through: the data-access object sets totalRecords and builds the page, and
            // nothing here is cached.
            return site_TemplateDal.GetPagedList(startRowIndex,maximumRows,sortExpression,criteria,out totalRecords);
        }
        #endregion
    }
}
