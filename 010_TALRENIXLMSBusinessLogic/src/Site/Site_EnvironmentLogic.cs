/*
 * Manages site environment records through a shared data-access object and keeps the full list in
 * the Personalization_Environment business cache. Each Add, Remove and Save writes to the database
 * and then drops that cache item. GetAll then reloads from the database on its next miss and
 * caches the result. The lookup methods scan GetAll's list in memory, while GetById and
 * GetPagedList query the data-access object directly. Lookups by ID throw when nothing matches,
 * while lookups by Type or Parm fall back to Site_Environment.PublicEnvironment.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;
using TALRENIX.LMS.BusinessEntities.Security;
using System.Transactions;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// Site_Environment业务访问类
    /// </summary>
    public class Site_EnvironmentLogic
    {
        #region fields
        private static readonly Site_EnvironmentDataAccess site_EnvironmentDal = new Site_EnvironmentDataAccess();

        /// <summary>
        /// Obtained per instance from BizCacheManager. Every cache read, add and invalidation in
        /// this class goes through it under the Personalization_Environment item.
        /// </summary>
        ICache CacheHelper = BizCacheManager.GetInstance();

        #endregion fields
        #region persistent
        #region insert
        /// <summary>
        /// 插入一个addSite_Environment实例
        /// </summary>
        public void Add(IEnvironment site_Environment)
        {
            site_EnvironmentDal.Add(site_Environment);
            // Invalidation follows the insert, so the next GetAll reloads the list. If the insert
            // throws, the cached list is left untouched.
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Personalization_Environment);
        }

        /// <summary>
        /// 删除一个Site_Environment实例
        /// </summary>
        public void Remove(int iD)
        {
            site_EnvironmentDal.Remove(iD);
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Personalization_Environment);
        }

        /// <summary>
        /// 删除传入实例
        /// </summary>
        public void Remove(IEnvironment site_Environment)
        {
            Remove(site_Environment.ID);
        }

        /// <summary>
        /// 删除传入集合
        /// </summary>
        public void Remove(List<IEnvironment> site_Environments)
        {
            // All removals run in one ambient transaction, and Complete is reached only if every
            // Remove succeeds. An exception therefore rolls back the database deletes that
            // enlisted in it, but cache removals already made are not restored. An empty list
            // completes with no work.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (IEnvironment site_Environment in site_Environments)
                {
                    Remove(site_Environment);
                }

                scope.Complete();
            }
        }

        /// <summary>
        /// 更新一个Site_Environment实例
        /// </summary>
        public void Save(IEnvironment site_Environment)
        {
            site_EnvironmentDal.Save(site_Environment);
            CacheHelper.RemoveCacheItem(BizCacheItemEnum.Personalization_Environment);
        }

        /// <summary>
        /// 按照ID获取一个Site_Environment实例
        /// </summary>
        public IEnvironment GetById(int iD)
        {
            IEnvironment site_Environment = site_EnvironmentDal.GetById(iD);
            if (site_Environment == null)
            {
                // This throws rather than returning null, so callers never need a null check.
                throw new Site_EnvironmentNotFoundException(iD);
            }

            return site_Environment;
        }

        /// <summary>
        /// 得到Site_Environment全部实例
        /// </summary>
        public List<IEnvironment> GetAll()
        {
            // A null from the cache counts as a miss, after which the list is loaded from the
            // database and cached for later calls.
            List<IEnvironment> site_Environments =
                CacheHelper.GetCacheItem<List<IEnvironment>>(BizCacheItemEnum.Personalization_Environment);
            if (site_Environments == null)
            {
                site_Environments =  site_EnvironmentDal.GetAll();
                CacheHelper.AddCacheItem<List<IEnvironment>>(BizCacheItemEnum.Personalization_Environment, site_Environments);
            }

            return site_Environments;
        }

        /// <summary>
        /// 分页浏览
        /// </summary>
        public List<IEnvironment> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // Bypasses the cache, so paging always reflects the database. The criteria and sort
            // strings go to the data access unchanged.
            return site_EnvironmentDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
        #endregion insert

        public IEnvironment GetEnvironmentByID(int environmentID)
        {
            foreach (IEnvironment item in GetAll())
            {
                if (item.ID == environmentID)
                {
                    return item;
                }
            }

            // Because this searches the cached list, its result can differ from GetById, which
            // reads the database.
            throw new Site_EnvironmentNotFoundException(environmentID);
        }

        public IEnvironment GetEnvironmentByTypeParm(string environmentType, string environmentParm)
        {
            foreach (IEnvironment item in GetAll())
            {
                // Both fields are compared case-insensitively with invariant rules, and the first
                // match in list order wins. An item whose Type or Parm is null makes this throw
                // NullReferenceException.
                if (item.Type.Equals(environmentType, StringComparison.InvariantCultureIgnoreCase) &&
                    item.Parm.Equals(environmentParm, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }

            // With no match, the shared public environment is returned instead of null or an
            // exception.
            return Site_Environment.PublicEnvironment;
        }

        public IEnvironment GetEnvironmentByParm(string environmentParm)
        {
            foreach (IEnvironment item in GetAll())
            {
                // Matches on Parm alone, whatever the Type, so when several types share a Parm the
                // first in list order is returned.
                if (item.Parm.Equals(environmentParm, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }

            return Site_Environment.PublicEnvironment;
        }

        public IEnvironment[] GetAllEnvironments(string environmentType)
        {
            List<IEnvironment> environments = new List<IEnvironment>();
            foreach (IEnvironment item in GetAll())
            {
                if (item.Type.Equals(environmentType, StringComparison.InvariantCultureIgnoreCase))
                {
                    environments.Add(item);
                }
            }

            // Returns an empty array when nothing matches, never null.
            return environments.ToArray();
        }
        #endregion persistent
    }
}
