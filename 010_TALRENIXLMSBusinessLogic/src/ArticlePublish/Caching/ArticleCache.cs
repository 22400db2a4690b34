/*
 * Stores and reads per-course, per-column article tables in a cache, keyed from the course ID and
 * column code and governed by the Article cache configuration. Both methods look that
 * configuration up on every call. When it is disabled, adds do nothing and reads return null,
 * which sends callers back to the source.
 */
using System.Data;
using Open.Foundation.Utils;
using Open.Foundation.Utils.BizCache;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Caching
{
    /// <summary>
    /// 课程栏目文章缓存
    /// </summary>
    class ArticleCache
    {
        /// <summary>
        /// 加入课程栏目下的公开文章
        /// </summary>
        /// <param name="courseID">课程编号</param>
        /// <param name="columnCode">栏目编号</param>
        /// <param name="articles">文章表</param>
        public static void AddArticleForCourseID(int courseID, string columnCode, DataTable articles)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Article.ToString());
            if (cacheItem.Enabled)
            {
                // For course 12 and column A01, the value "12_A01" fills the configured key
                // pattern, and the entry lives for the configured duration.
                CacheHelper.Add(string.Format(cacheItem.CacheKey, courseID + "_" + columnCode), articles, cacheItem.CacheDuration);
            }
        }

        /// <summary>
        /// 获取课程栏目下的公开文章，未缓存时为 null
        /// </summary>
        /// <param name="courseID">课程编号</param>
        /// <param name="columnCode">栏目编号</param>
        /// <returns>文章表</returns>
        public static DataTable GetArticleByCourseID(int courseID, string columnCode)
        {
            BizCacheItem cacheItem = BizCacheUtility.GetConfig(BizCacheItemEnum.Article.ToString());
            if (cacheItem.Enabled)
            {
                return (DataTable)CacheHelper.Get(string.Format(cacheItem.CacheKey, courseID + "_" + columnCode));
            }
            return null;
        }
    }
}
