/*
 * Thin wrapper over HttpRuntime.Cache with absolute expiry. It does not depend on HttpContext.
 */
using System;
using System.Web;
using System.Web.Caching;

namespace Open.Foundation.Utils
{
    /// <summary>
    /// 业务缓存：按键存取应用程序缓存中的对象
    /// </summary>
    public static class CacheHelper
    {
        /// <summary>
        /// 加入缓存，duration 分钟后过期
        /// </summary>
        public static void Add(string key, object value, int duration)
        {
            // Cache.Insert rejects null values, and Get uses null to mean absent, so a null value
            // is simply not stored.
            if (value == null) return;
            // Insert replaces any entry under the same key. A duration of 30 sets expiry 30
            // minutes from now, and reads do not extend it.
            HttpRuntime.Cache.Insert(key, value, null, DateTime.Now.AddMinutes(duration), Cache.NoSlidingExpiration);
        }

        /// <summary>
        /// 获取缓存，没有时为 null
        /// </summary>
        public static object Get(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        /// <summary>
        /// 移除缓存
        /// </summary>
        public static void Remove(string key)
        {
            HttpRuntime.Cache.Remove(key);
        }
    }
}
