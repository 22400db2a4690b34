/*
 * Caches the inquiry (questionnaire) list of a single resource in a shared cache, under the rules
 * of the Inquiry entry in the business cache configuration. Both methods read that entry on each
 * call and build the key the same way: the entry's key template is filled with the resource type
 * and code joined by an underscore. Add and Get therefore meet only when they are given the same
 * type and code. When the entry is disabled, adding does nothing and getting returns null, exactly
 * as for a miss.
 */
using System.Collections.Generic;
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Caching
{
    /// <summary>
    /// 资源的调查问卷列表缓存
    /// </summary>
    class InquiryCache
    {
        /// <summary>
        /// 加入资源的调查问卷列表
        /// </summary>
        /// <param name="resourceType">资源类型</param>
        /// <param name="resourceCode">资源编号</param>
        /// <param name="inquiryList">调查列表</param>
        public static void AddInquiryList(string resourceType, string resourceCode, List<Tb_e_Query> inquiryList)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Inquiry.ToString());
            if (cacheItem.Enabled)
            {
                // Example: type "Course" and code "C01" give "Course_C01", which string.Format
                // places into the configured key template; the list is kept for the configured
                // duration.
                CacheHelper.Add(string.Format(cacheItem.CacheKey, resourceType + "_" + resourceCode), inquiryList, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 获取资源的调查问卷列表，未缓存时为 null
        /// </summary>
        /// <param name="resourceType">资源类型</param>
        /// <param name="resourceCode">资源编号</param>
        /// <returns>调查列表</returns>
        public static List<Tb_e_Query> GetInquiryList(string resourceType, string resourceCode)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Inquiry.ToString());
            if (cacheItem.Enabled)
            {
                // The cast assumes that anything stored under this key is a List<Tb_e_Query>. A
                // null result stays null, and the caller reads that as not cached.
                return (List<Tb_e_Query>)CacheHelper.Get(string.Format(cacheItem.CacheKey, resourceType + "_" + resourceCode));
            }
            // A disabled cache looks to callers the same as an empty one, so they must be able to
            // cope with null either way.
            return null;
        }
    }
}
