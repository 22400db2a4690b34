/*
 * Stores business data in the process-wide ASP.NET cache under keys built from a BizCacheItemEnum
 * name, either alone or joined to a sub-key with an underscore. Each entry expires 20 minutes
 * after it is added. The singleton implements ICache through HttpRuntime.Cache, while the
 * overloads taking a Cache let callers list or clear entries in any cache object. Removing a whole
 * item scans the cache for its name and for every key prefixed with that name and an underscore,
 * so item names and sub-keys share one key space.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace TALRENIX.LMS.BusinessLogic.Caching
{
    /// <summary>
    /// 业务缓存管理：把各缓存项的数据放进 ASP.NET 缓存，键为“缓存项名称”或“缓存项名称_键”
    /// </summary>
    public class BizCacheManager : ICache
    {
        /// <summary>
        /// 缓存时间（分钟）
        /// </summary>
        private const int CacheMinutes = 20;

        /// <summary>
        /// Created once when the type initializes, and the private constructor makes GetInstance
        /// the only way to obtain it.
        /// </summary>
        private static readonly BizCacheManager instance = new BizCacheManager();

        private BizCacheManager()
        {
        }

        /// <summary>
        /// 获取缓存管理实例
        /// </summary>
        public static BizCacheManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 全部缓存项名称
        /// </summary>
        public string[] CacheKeys
        {
            get { return Enum.GetNames(typeof(BizCacheItemEnum)); }
        }

        /// <summary>
        /// 获取缓存中属于指定缓存项的全部键
        /// </summary>
        /// <param name="cache">缓存</param>
        /// <param name="cacheKey">缓存项名称</param>
        public string[] GetCaches(Cache cache, string cacheKey)
        {
            List<string> keys = new List<string>();
            // Matching keys are gathered into a list first, and any removal happens afterwards in
            // the caller.
            foreach (DictionaryEntry entry in cache)
            {
                string key = (string)entry.Key;
                // The trailing underscore keeps an item such as Course from also matching
                // CourseWare or CourseStudentNumber entries: Course_12 matches, but CourseWare_3
                // does not. Keys are compared ordinally, so case must match exactly.
                if (key == cacheKey || key.StartsWith(cacheKey + "_", StringComparison.Ordinal))
                {
                    keys.Add(key);
                }
            }
            keys.Sort(StringComparer.Ordinal);
            return keys.ToArray();
        }

        /// <summary>
        /// 移除缓存：给出缓存项名称时移除该项下的全部数据，否则只移除该键
        /// </summary>
        /// <param name="cache">缓存</param>
        /// <param name="cacheKey">缓存项名称或缓存键</param>
        public void RemoveCacheItem(Cache cache, string cacheKey)
        {
            // A cacheKey equal to an enum name clears the entry with that name and every key of
            // the form name_…, while any other string, such as Course_12, removes only that exact
            // key.
            if (Array.IndexOf(CacheKeys, cacheKey) >= 0)
            {
                foreach (string key in GetCaches(cache, cacheKey))
                {
                    cache.Remove(key);
                }
            }
            else
            {
                cache.Remove(cacheKey);
            }
        }

        /// <summary>
        /// 移除缓存项下的全部数据
        /// </summary>
        public void RemoveCacheItem(Cache cache, BizCacheItemEnum item)
        {
            RemoveCacheItem(cache, item.ToString());
        }

        #region ICache 成员

        public T GetCacheItem<T>(BizCacheItemEnum item, string key)
        {
            object value = HttpRuntime.Cache.Get(GetKey(item, key));
            // A missing entry yields default(T), so for value types a miss looks the same as a
            // cached default. A stored value of a different type throws InvalidCastException on
            // the cast.
            return value == null ? default(T) : (T)value;
        }

        public T GetCacheItem<T>(BizCacheItemEnum item)
        {
            return GetCacheItem<T>(item, null);
        }

        /// <summary>
        /// 加入缓存，null 不缓存
        /// </summary>
        public void AddCacheItem<T>(BizCacheItemEnum item, string key, T value)
        {
            if (value != null)
            {
                // The entry expires CacheMinutes from now with no sliding expiration, so reads do
                // not extend its life, and Insert replaces any existing entry with the same key.
                HttpRuntime.Cache.Insert(GetKey(item, key), value, null, DateTime.Now.AddMinutes(CacheMinutes), Cache.NoSlidingExpiration);
            }
        }

        public void AddCacheItem<T>(BizCacheItemEnum item, T value)
        {
            AddCacheItem(item, null, value);
        }

        public void RemoveCacheItem(BizCacheItemEnum item, string key)
        {
            HttpRuntime.Cache.Remove(GetKey(item, key));
        }

        public void RemoveCacheItem(BizCacheItemEnum item)
        {
            RemoveCacheItem(HttpRuntime.Cache, item);
        }

        #endregion

        private static string GetKey(BizCacheItemEnum item, string key)
        {
            // A null key gives the bare item name, for example Course. Otherwise the item and key
            // are joined, so key 12 gives Course_12.
            return key == null ? item.ToString() : item + "_" + key;
        }
    }
}
