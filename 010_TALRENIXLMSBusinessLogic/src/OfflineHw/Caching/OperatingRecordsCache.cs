/*
 * Caches OperatingRecords objects under a records code. Each method reads the OperatingRecords
 * cache setting first, does nothing when it is disabled, and otherwise builds the key from the
 * setting's pattern before adding, reading or removing through CacheHelper.
 */
using TALRENIX.LMS.BusinessLogic.Caching;
using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Caching
{
    /// <summary>
    /// 操作记录缓存（按操作记录编号）
    /// </summary>
    internal class OperatingRecordsCache
    {
        public static void AddOperatingRecords(string recordsCode, OperatingRecords operatingRecords)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.OperatingRecords.ToString());
            if (config.Enabled)
            {
                // recordsCode fills the key pattern's first placeholder the same way in all three
                // methods, so an entry added here is the one Get and Remove find.
                CacheHelper.Add(string.Format(config.CacheKey, recordsCode), operatingRecords, config.CacheDuration);
            }
        }

        public static OperatingRecords GetOperatingRecords(string recordsCode)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.OperatingRecords.ToString());
            if (config.Enabled)
            {
                // When caching is disabled this returns null, so null does not mean the record is
                // absent.
                return (OperatingRecords)CacheHelper.Get(string.Format(config.CacheKey, recordsCode));
            }
            else
                return null;
        }

        public static void RemoveOperatingRecords(string recordsCode)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.OperatingRecords.ToString());
            if (config.Enabled)
            {
                CacheHelper.Remove(string.Format(config.CacheKey, recordsCode));
            }
        }
    }
}
