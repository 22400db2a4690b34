/*
 * Caches data-dictionary DataTables per table name under the Dictionary cache configuration. Both
 * methods format the configured key with the table name, so they must resolve the same
 * configuration to find each other's entries. When the configuration is disabled, adding does
 * nothing and reading returns null, so callers must treat null as a miss and load the table
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;

namespace TALRENIX.LMS.BusinessLogic.Public.Caching
{
    /// <summary>
    /// 数据字典缓存
    /// </summary>
    class DictionaryCache
    {
        #region 缓存Dictionary

        /// <summary>
        /// 添加到缓存
        /// </summary>
        public static void AddDictionary(string tableName, DataTable Dictionary)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BusinessLogic.Caching.BizCacheItemEnum.Dictionary.ToString());
            if (cacheItem.Enabled)
            {
                // For example, with a key format of "Dict_{0}" and table "Region", the table is
                // stored under "Dict_Region" for the configured CacheDuration.
                CacheHelper.Add(String.Format(cacheItem.CacheKey, tableName), Dictionary, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 从缓存获取数据
        /// </summary>
        public static DataTable GetDictionary(string tableName)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BusinessLogic.Caching.BizCacheItemEnum.Dictionary.ToString());
            if (cacheItem.Enabled)
            {
                // If an object of another type is stored under the same key, the explicit cast
                // throws InvalidCastException.
                return (DataTable)CacheHelper.Get(String.Format(cacheItem.CacheKey, tableName));
            }

            return null;
        }
        #endregion

    }
}
