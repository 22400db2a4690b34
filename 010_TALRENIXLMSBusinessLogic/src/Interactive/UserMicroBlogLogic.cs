/*
 * Pages, filters and moderates micro-blog posts by passing calls to a shared data-access object.
 * The paged query stores the total row count in a per-instance field, and the count method only
 * reads that field back. So a count is right only after the list query has run on the same
 * instance with the same filters.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 用户微博业务逻辑类
    /// </summary>
    public class UserMicroBlogLogic
    {
        private static readonly UserMicroBlogDataAccess userMicroBlogDal = new UserMicroBlogDataAccess();

        //记录总行数
        private int totalRecords;

        /// <summary>
        /// 按状态、发布人、标题和内容分页查询微博
        /// </summary>
        public List<UserMicroBlog> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, UserMicroBlogStatusEnum status, string creator, string title, string content)
        {
            return userMicroBlogDal.GetDetailPagedList(startRowIndex, maximumRows, sortExpression, status, creator, title, content, out totalRecords);
        }

        /// <summary>
        /// GetDetailPagedList 的记录行数，须在同一实例上先调用 GetDetailPagedList
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, UserMicroBlogStatusEnum status, string creator, string title, string content)
        {
            // The parameters are ignored and only mirror the list method's signature; the result
            // is whatever the last GetDetailPagedList call on this instance stored.
            return totalRecords;
        }

        /// <summary>
        /// 修改微博状态（审核）
        /// </summary>
        public void UpdateStatus(string blogID, UserMicroBlogStatusEnum status)
        {
            userMicroBlogDal.UpdateStatus(blogID, status);
        }
    }
}
