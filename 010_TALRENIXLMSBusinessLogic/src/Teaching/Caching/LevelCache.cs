/*
 * Caches Level objects by ID when the Level entry of the business cache configuration is enabled.
 * Each method rereads that configuration, builds the key by formatting its CacheKey with the ID,
 * and then adds, reads or removes through CacheHelper.
 */
using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Caching
{
    /// <summary>
    /// 级别缓存
    /// </summary>
    class LevelCache
    {
        /// <summary>
        /// 加入级别
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="level">级别对象</param>
        public static void AddLevel(int id, Level level)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Level.ToString());
            // When caching is disabled the add is skipped silently.
            if (cacheItem.Enabled)
            {
                // The entry lives for the configured CacheDuration, and the ID fills the format
                // placeholder in CacheKey.
                CacheHelper.Add(string.Format(cacheItem.CacheKey, id), level, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 获取级别
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>级别对象</returns>
        public static Level GetLevel(int id)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Level.ToString());
            if (cacheItem.Enabled)
            {
                // A miss and a disabled cache both yield null, so callers cannot tell them apart;
                // a stored object of another type makes the cast throw.
                return (Level)CacheHelper.Get(string.Format(cacheItem.CacheKey, id));
            }
            else
                return null;

        }

        /// <summary>
        /// 移除级别
        /// </summary>
        /// <param name="id">编号</param>
        public static void RemoveLevel(int id)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Level.ToString());
            if (cacheItem.Enabled)
            {
                // Removal is keyed the same way as AddLevel, so the same configured CacheKey must
                // be in effect for the entry to be found.
                CacheHelper.Remove(string.Format(cacheItem.CacheKey, id));
            }
        }
    }
}
