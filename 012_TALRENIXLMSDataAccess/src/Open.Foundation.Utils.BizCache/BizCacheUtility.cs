/*
 * Turns one appSettings entry into a BizCacheItem. Nothing is kept between calls, so each call
 * looks the setting up again and returns a new item.
 */
using System.Configuration;

namespace Open.Foundation.Utils.BizCache
{
    /// <summary>
    /// 读取业务缓存配置
    /// </summary>
    public static class BizCacheUtility
    {
        /// <summary>
        /// 取名为 name 的缓存配置：appSettings 中 "BizCache.{name}" 的值为缓存分钟数，
        /// 没有或不大于 0 时不启用；缓存键为 "{name}_{0}"。
        /// </summary>
        public static BizCacheItem GetConfig(string name)
        {
            BizCacheItem item = new BizCacheItem();
            item.CacheKey = name + "_{0}";
            int duration;
            // For example, with name "Course" and a "BizCache.Course" value of "30", the key is
            // "Course_{0}" and the duration is 30. A value of "abc" or "0" leaves Enabled false
            // and CacheDuration 0.
            if (int.TryParse(ConfigurationManager.AppSettings["BizCache." + name], out duration) && duration > 0)
            {
                item.Enabled = true;
                item.CacheDuration = duration;
            }
            return item;
        }
    }
}
