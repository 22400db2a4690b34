namespace TALRENIX.LMS.BusinessLogic.Caching
{
    /// <summary>
    /// 业务缓存接口：按缓存项（及其下的键）存取缓存数据
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 获取缓存项下指定键的数据，未缓存时返回类型默认值
        /// </summary>
        T GetCacheItem<T>(BizCacheItemEnum item, string key);

        /// <summary>
        /// 获取整个缓存项的数据，未缓存时返回类型默认值
        /// </summary>
        T GetCacheItem<T>(BizCacheItemEnum item);

        /// <summary>
        /// 把数据加入缓存项下指定键
        /// </summary>
        void AddCacheItem<T>(BizCacheItemEnum item, string key, T value);

        /// <summary>
        /// 把数据作为整个缓存项加入缓存
        /// </summary>
        void AddCacheItem<T>(BizCacheItemEnum item, T value);

        /// <summary>
        /// 移除缓存项下指定键的数据
        /// </summary>
        void RemoveCacheItem(BizCacheItemEnum item, string key);

        /// <summary>
        /// 移除缓存项下的全部数据
        /// </summary>
        void RemoveCacheItem(BizCacheItemEnum item);
    }
}
