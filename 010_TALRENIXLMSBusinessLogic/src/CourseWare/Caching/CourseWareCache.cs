/*
 * Caches courseware objects by courseware ID, with add, read and remove all gated by the
 * CourseWare cache configuration entry, which is read afresh on each call. All three build the key
 * by formatting the configured template with the ID, so a removal targets exactly the entry an add
 * created. When caching is disabled, adds and removes do nothing and reads return null.
 */
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Caching
{
    /// <summary>
    /// 课件缓存
    /// </summary>
    class CourseWareCache
    {
        /// <summary>
        /// 加入课件
        /// </summary>
        /// <param name="coursewareID">课件编号</param>
        /// <param name="courseware">课件对象</param>
        public static void AddCourseWare(int coursewareID, Rs_e_Courseware courseware)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.CourseWare.ToString());
            if (cacheItem.Enabled)
            {
                // string.Format puts the ID where the template has {0}: with a template of the
                // form "X_{0}", ID 7 gives "X_7".
                CacheHelper.Add(string.Format(cacheItem.CacheKey, coursewareID), courseware, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 获取课件，未缓存时为 null
        /// </summary>
        /// <param name="coursewareID">课件编号</param>
        /// <returns>课件对象</returns>
        public static Rs_e_Courseware GetCourseWare(int coursewareID)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.CourseWare.ToString());
            if (cacheItem.Enabled)
            {
                return (Rs_e_Courseware)CacheHelper.Get(string.Format(cacheItem.CacheKey, coursewareID));
            }
            return null;
        }

        /// <summary>
        /// 移除课件
        /// </summary>
        /// <param name="coursewareID">课件编号</param>
        public static void RemoveCourseWare(int coursewareID)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.CourseWare.ToString());
            if (cacheItem.Enabled)
            {
                // This must format the key exactly as AddCourseWare does; otherwise the stale
                // entry would stay until its duration ran out.
                CacheHelper.Remove(string.Format(cacheItem.CacheKey, coursewareID));
            }
        }
    }
}
