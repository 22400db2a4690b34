/*
 * Wraps CacheHelper for University objects keyed by code, reading the University entry of the
 * business cache configuration on each call. The config's CacheKey is a format string filled with
 * the code. When caching is disabled, adds and removes do nothing and lookups return null, so
 * callers must treat null as a miss.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Caching;
using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.Teaching;
namespace TALRENIX.LMS.BusinessLogic.Teaching.Caching
{
    internal class UniversityCache
    {
        public static void AddUniversity(string code, University university)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.University.ToString());
            if (config.Enabled)
            {
                // The entry lasts for the configured CacheDuration; the key is CacheKey with {0}
                // replaced by the code.
                CacheHelper.Add(string.Format(config.CacheKey, code), university, config.CacheDuration);
            }
        }

        public static University GetUniversity(string code)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.University.ToString());
            if (config.Enabled)
            {
                // The cast throws InvalidCastException if something other than a University is
                // stored under this key.
                return (University)CacheHelper.Get(string.Format(config.CacheKey, code));
            }
            else
                return null;
        }

        public static void RemoveUniversity(string code)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.University.ToString());
            if (config.Enabled)
            {
                CacheHelper.Remove(string.Format(config.CacheKey, code));
            }
        }
     
    }
}
