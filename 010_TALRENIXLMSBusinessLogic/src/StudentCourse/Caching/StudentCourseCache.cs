/*
 * Caches the student count for each course ID, controlled by the CourseStudentNumber cache
 * configuration. Each method reads that configuration on every call and does nothing when it is
 * disabled. The cache key is the configured CacheKey pattern formatted with the ID.
 * GetCourseStudentNum uses -1 to mean "no cached value", whether because of a miss or because
 * caching is disabled.
 */
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.StudentCourse.Caching
{
    class StudentCourseCache
    {
        /// <summary>
        /// 添加缓存
        /// </summary>
        /// <param name="id"></param>
        /// <param name="number"></param>   
        public static void AddCourseStudentNum(int id, int number)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.CourseStudentNumber.ToString());
            if (item.Enabled)
            {
                // string.Format puts the ID into the configured key pattern. If the pattern has no
                // {0}, every course maps to the same key.
                CacheHelper.Add(string.Format(item.CacheKey, id), number, item.CacheDuration);
            }
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int GetCourseStudentNum(int id)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.CourseStudentNumber.ToString());
            if (item.Enabled)
            {
                object obj = CacheHelper.Get(string.Format(item.CacheKey, id));
                // A real cached count of 0 comes back as 0, which callers can tell apart from the
                // -1 for a miss. The cast expects the int stored by AddCourseStudentNum.
                return obj == null ? -1 : (int)obj;
            }
            else
            {
                // A disabled cache reports -1, just like a miss, so callers fall back to their own
                // lookup.
                return -1;
            }
        }

        /// <summary>
        /// 移除缓存
        /// </summary>
        /// <param name="id"></param>
        public static void RemoveCourseStudentNum(int id)
        {
            BizCacheItem item = BizCacheUtility.GetConfig(BizCacheItemEnum.CourseStudentNumber.ToString());
            if (item.Enabled)
            {
                CacheHelper.Remove(string.Format(item.CacheKey, id));
            }
        }
    }
}
