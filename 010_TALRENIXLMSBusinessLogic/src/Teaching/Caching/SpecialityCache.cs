/*
 * Speciality objects are cached by id through CacheHelper, using the Speciality cache
 * configuration. Each call reads that configuration, checks Enabled and builds the key by
 * formatting CacheKey with the id. When caching is disabled, add and remove do nothing and
 * GetSpeciality returns null, so callers must treat null as a miss.
 */
using TALRENIX.LMS.BusinessEntities.Teaching;
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Caching
{
    /// <summary>
    /// 专业缓存
    /// </summary>
    class SpecialityCache
    {
        public static void AddSpeciality(int id, Speciality speciality)
        {
            // The cache configuration is fetched on every call rather than held in a field.
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.Speciality.ToString());
            if (item.Enabled == true)
            {
                // CacheKey is used as a format string with the id as argument {0}. Each id
                // therefore gets its own entry, kept for CacheDuration.
                CacheHelper.Add(string.Format(item.CacheKey, id), 
                                speciality, item.CacheDuration);
            }//if
        }

        public static Speciality GetSpeciality(int id)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.Speciality.ToString());
            if (item.Enabled == true)
            {
                // The cast throws InvalidCastException if the stored object is not a Speciality. A
                // missing entry comes back as null.
                return (Speciality)CacheHelper.Get(string.Format(item.CacheKey, id));
            }//if
            else
                return null;
        }

        public static void RemoveSpeciality(int id)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.Speciality.ToString());
            if (item.Enabled == true)
            {
                // With caching disabled this is a no-op, so nothing is evicted.
                CacheHelper.Remove(string.Format(item.CacheKey, id));
            }//if
        }
    }
}
