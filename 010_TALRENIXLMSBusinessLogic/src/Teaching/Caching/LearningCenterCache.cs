/*
 * Stores and fetches LearningCenter entities in a shared cache, keyed by learning-centre code, but
 * only while the LearningCenter cache configuration is enabled.
 */
using TALRENIX.LMS.BusinessLogic.Caching;
using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.Teaching;
namespace TALRENIX.LMS.BusinessLogic.Teaching.Caching
{
    /// <summary>
    /// 学习中心缓存（按学习中心代码）
    /// </summary>
    internal class LearningCenterCache
    {
        public static void AddLearningCenter(string code, LearningCenter learningCenter)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.LearningCenter.ToString());
            if (config.Enabled)
            {
                // The configured key is a format string, and the code fills its placeholder, so
                // each centre gets its own entry with the configured lifetime.
                CacheHelper.Add(string.Format(config.CacheKey, code), learningCenter, config.CacheDuration);
            }
        }

        public static LearningCenter GetLearningCenter(string code)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.LearningCenter.ToString());
            if (config.Enabled)
            {
                // A missing entry gives null, and with caching disabled the else branch also gives
                // null, so callers must treat both as a miss.
                return (LearningCenter)CacheHelper.Get(string.Format(config.CacheKey, code));
            }
            else
                return null;
        }
    }
}
