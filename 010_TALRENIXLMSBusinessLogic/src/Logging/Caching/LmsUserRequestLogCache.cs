/*
 * Keeps the list of page URLs whose requests should be logged in the business cache. Both methods
 * read the LmsUserRequestLog cache setting on every call, so when it is disabled adding does
 * nothing and reading returns null.
 */
using System.Collections.Generic;
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Logging.Caching
{
    /// <summary>
    /// 记录访问日志的页面地址缓存
    /// </summary>
    class LmsUserRequestLogCache
    {
        /// <summary>
        /// 加入记录访问日志的页面地址
        /// </summary>
        /// <param name="logEnabledUrls">页面地址列表</param>
        public static void AddLogEnabledUrls(List<string> logEnabledUrls)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.LmsUserRequestLog.ToString());
            if (cacheItem.Enabled)
            {
                // The configured key is a format string; "Urls" fills its placeholder, and
                // GetLogEnabledUrls builds the same key to read the entry back.
                CacheHelper.Add(string.Format(cacheItem.CacheKey, "Urls"), logEnabledUrls, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 获取记录访问日志的页面地址，未缓存时为 null
        /// </summary>
        /// <returns>页面地址列表</returns>
        public static List<string> GetLogEnabledUrls()
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.LmsUserRequestLog.ToString());
            if (cacheItem.Enabled)
            {
                // The cast expects the entry that AddLogEnabledUrls stored, a List<string>.
                return (List<string>)CacheHelper.Get(string.Format(cacheItem.CacheKey, "Urls"));
            }
            return null;
        }
    }
}
