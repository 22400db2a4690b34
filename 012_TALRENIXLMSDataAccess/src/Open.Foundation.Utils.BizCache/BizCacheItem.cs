namespace Open.Foundation.Utils.BizCache
{
    /// <summary>
    /// 一类业务缓存的配置
    /// </summary>
    public class BizCacheItem
    {
        /// <summary>
        /// 是否启用缓存
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 缓存键的格式串，{0} 处放对象的编号
        /// </summary>
        public string CacheKey { get; set; }

        /// <summary>
        /// 缓存时长（分钟）
        /// </summary>
        public int CacheDuration { get; set; }
    }
}
