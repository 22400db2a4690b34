/*
 * Wraps the style data-access object with a read-through cache. GetById looks in the shared
 * business cache under the Site_Style category, keyed by the id as a string, and reads the
 * database only on a miss, then stores what it found. Remove and Save write to the database first
 * and then evict that id's cache entry, so the next GetById reloads the row. The list overload of
 * Remove runs the single-item removals inside one TransactionScope. Add, GetAll and GetPagedList
 * go straight to the data-access object and never touch the cache.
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
    /// Site_Style业务逻辑类。
    /// </summary>
    /// <FileName>Site_StyleLogic.cs</FileName>
    public class Site_StyleLogic
    {
        #region static fields
        /// <summary>
        /// Both fields are static, so every Site_StyleLogic instance shares one data-access object
        /// and one cache handle.
        /// </summary>
        private static readonly Site_StyleDataAccess site_StyleDal = new Site_StyleDataAccess();
        private static readonly ICache CacheHelper = BizCacheManager.GetInstance();
        #endregion
        
        #region methods

        /// <summary>
        /// 添加一个实体对象
        /// </summary>
        /// <param name="site_Style">需要添加的实体对象</param>
        public void Add(Site_Style site_Style)
        {
            site_StyleDal.Add(site_Style);
        }
        /// <summary>
        /// 根据实体编号删除实体,同时清除缓存
        /// </summary>
        /// <param name="styleID">实体编号</param>
        public void Remove(Int32 styleID)
        {
            site_StyleDal.Remove(styleID);

            // The key must be built exactly as GetById builds it, the id's ToString(), or the
            // stale entity would stay in the cache after the row is deleted.
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Site_Style, styleID.ToString());
        }

        /// <summary>
        /// 根据实体对象删除实体,同时清除缓存
        /// </summary>
        /// <param name="site_Style">需要删除的实体对象</param>
        public void Remove(Site_Style site_Style)
        {
            // Only StyleID is read from the entity, so a stub carrying just the id is enough to
            // remove the row and its cache entry.
            Remove(site_Style.StyleID);
        }

        /// <summary>
        /// 根据传入的实体模板列表做事务型删除,同时这将清除缓存
        /// </summary>
        /// <param name="site_Styles">需要删除的实体模板列表</param>
        public void Remove(List<Site_Style> site_Styles)
        {
            // Each Remove call below does its database delete and cache eviction under this
            // ambient scope. If any delete throws, Complete is never reached and disposing the
            // scope aborts the transaction, but evictions already done stay done. An empty list
            // completes without doing any work.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Site_Style site_Style in site_Styles)
                {
                    Remove(site_Style);
                }

                scope.Complete();
            }
            
        }

        /// <summary>
        /// 根据传入的实体属性更新数据库,同时这将清除缓存。
        /// </summary>
        /// <param name="site_Style">需要更新的实体对象</param>
        public void Save(Site_Style site_Style)
        {
            site_StyleDal.Save(site_Style);

            // Evicting after the save means the next GetById reads the updated row from the
            // database instead of the old cached copy.
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Site_Style, site_Style.StyleID.ToString());
        }

        /// <summary>
        /// 根据编号返回一个实体,同时会首先尝试从缓存里面获取实体,
        /// 如果失败才会从数据库中提取。
        /// </summary>
        /// <param name="styleID">实体编号</param>
        /// <returns>实体对象</returns>
        public Site_Style GetById(int styleID)
        {
            Site_Style item = CacheHelper.GetCacheItem<Site_Style>(BizCacheItemEnum.Site_Style, styleID.ToString());

            // The cache returns null on a miss, and that is what sends the call to the database.
            if (item == null)
            {
                item = site_StyleDal.GetById(styleID);
                // A missing id is reported as a plain Exception whose message carries the id, so
                // callers never receive null from this method. For id 7 the message contains "7".
                if (item == null) { throw new Exception(string.Format("未找到编号为\"{0}\"信息！", styleID)); }

                // Only found entities are cached, so an unknown id is looked up in the database
                // again on every call.
                CacheHelper.AddCacheItem(BizCacheItemEnum.Site_Style, styleID.ToString(), item);
            }
            return item;
        }

        /// <summary>
        /// 返回全部实体列表
        /// </summary>
        /// <returns>实体列表</returns>
        public List<Site_Style> GetAll()
        {
            return site_StyleDal.GetAll();
        }

        /// <summary>
        /// 根据查询条件获取分页实体列表
        /// </summary>
        /// <param name="startRowIndex">起始页码</param>
        /// <param name="maximumRows">每页大小</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="criteria">查询条件</param>
        /// <param name="totalRecords">出参告诉调用者此次查询获得的总数是多少</param>
        /// <returns>获取分页实体列表</returns>
        public List<Site_Style> GetPagedList(Int32 startRowIndex, Int32 maximumRows, string sortExpression, string criteria, out Int32 totalRecords)
        {
            // totalRecords is filled by the data-access call. Paging, sort and criteria arguments
            // pass through unchanged and none of the results are cached.
            return site_StyleDal.GetPagedList(startRowIndex,maximumRows,sortExpression,criteria,out totalRecords);
        }
        #endregion
    }
}
