/*
 * Caches recruit batch objects by ID. Each call first reads the RecruitBatch settings from
 * BizCacheUtility and builds the key by putting the ID into the CacheKey format, so a format with
 * {0} and ID 7 gives that text with 7 in place of {0}. When the settings are turned off, adding
 * and removing do nothing and reading returns null, so callers fall back to their own load.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Caching;
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Caching
{
    /// <summary>
    /// 招生批次缓存类
    /// </summary>
    internal class RecruitBatchCache
    {
        #region AddRecruitBatch(添加招生批次到缓存)

        /// <summary>
        /// 添加RecruitBatch到缓存
        /// </summary>
        /// <param name="id">批次ID</param>
        /// <param name="recruitBatch">招生批次对象</param>
        public static void AddRecruitBatch(int id, RecruitBatch recruitBatch)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.RecruitBatch.ToString());

            if (item.Enabled)
            {
                // The item is stored for the configured CacheDuration under the key built from the
                // ID.
                CacheHelper.Add(string.Format(item.CacheKey, id), recruitBatch, item.CacheDuration);
            }
        }

        #endregion

        #region GetRecruitBatch(获取招生批次对象）

        /// <summary>
        /// 获取招生批次对象
        /// </summary>
        /// <param name="id">招生批次ID</param>
        /// <returns>招生批次对象</returns>
        public static RecruitBatch GetRecruitBatch(int id)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.RecruitBatch.ToString());

            if (item.Enabled)
            {
                // The cast is the only conversion. A missing entry gives null, so the caller loads
                // the batch itself.
                return (RecruitBatch)CacheHelper.Get(string.Format(item.CacheKey, id));
            }

            // Reached only when caching is turned off, so it looks the same as a cache miss.
            return null;
        }

        #endregion

        #region RemoveRecruitBatch(移除对象）

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="id">招生批次ID</param>
        public static void RemoveRecruitBatch(int id)
        {
            //获取配置信息
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.RecruitBatch.ToString());

            // Removal uses the same key format, so it only clears entries stored while the
            // settings are unchanged.
            if (item.Enabled)
            {
                //移除被编辑过的招生批次的缓存
                CacheHelper.Remove(string.Format(item.CacheKey, id));
            }
        }

        #endregion
    }
}
