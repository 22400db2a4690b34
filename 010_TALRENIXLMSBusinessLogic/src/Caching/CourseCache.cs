using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Caching
{
    /// <summary>
    /// 课程缓存
    /// </summary>
    class CourseCache
    {
        /// <summary>
        /// 加入课程
        /// </summary>
        /// <param name="id">课程编号</param>
        /// <param name="course">课程对象</param>
        public static void AddCourse(int id, Tb_e_Course course)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Course.ToString());
            if (cacheItem.Enabled)
            {
                CacheHelper.Add(string.Format(cacheItem.CacheKey, id), course, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 获取课程
        /// </summary>
        /// <param name="id">课程编号</param>
        /// <returns>课程对象，未缓存时为null</returns>
        public static Tb_e_Course GetCourse(int id)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Course.ToString());
            if (cacheItem.Enabled)
            {
                return (Tb_e_Course)CacheHelper.Get(string.Format(cacheItem.CacheKey, id));
            }
            else
                return null;
        }
    }
}
