/*
 * Forwards each post operation unchanged to one static PostDataAccess shared by all instances,
 * adding no checks, logging, caching or transactions of its own. Unlike
 * CMS_CatalogExtendLogic.GetById, GetById here returns whatever the data layer gives and does not
 * turn a missing post into an exception. Changing one post's order in a catalog and shifting the
 * other posts in that catalog are separate calls, and nothing here joins them in a transaction.
 */
using System.Data;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.DataAccess.SQLServer.CMS;

namespace TALRENIX.LMS.BusinessLogic.CMS
{
    /// <summary>
    /// 文章服务类
    /// </summary>
    public class PostLogic
    {
        private static readonly PostDataAccess postDal = new PostDataAccess();

        /// <summary>
        /// 添加文章，PostID 由数据库给出
        /// </summary>
        public void Add(Post post)
        {
            postDal.Add(post);
        }

        public void Remove(int postID)
        {
            postDal.Remove(postID);
        }

        public void Save(Post post)
        {
            postDal.Save(post);
        }

        /// <summary>
        /// 审核文章（状态、审核人、意见）
        /// </summary>
        public void PostAudit(Post post)
        {
            postDal.Audit(post);
        }

        /// <summary>
        /// 发布或撤销发布文章（状态、发布人）
        /// </summary>
        public void PostPublish(Post post)
        {
            postDal.Publish(post);
        }

        public Post GetById(int postID)
        {
            return postDal.GetById(postID);
        }

        /// <summary>
        /// pageIndex and pageSize pass straight to the data layer, which also sets totalRecords
        /// through the out parameter, so page numbering is decided there.
        /// </summary>
        public DataTable GetPostList(QueryParm parm, int pageIndex, int pageSize, out int totalRecords)
        {
            return postDal.GetPostList(parm, pageIndex, pageSize, out totalRecords);
        }

        /// <summary>
        /// 文章已发布到的栏目
        /// </summary>
        public DataTable GetPostCatalogList(int postID)
        {
            return postDal.GetPostCatalogList(postID);
        }

        /// <summary>
        /// 发布到栏目
        /// </summary>
        public void PostCatalogPublish(int postID, string catalogIDs, string creator, int postOrder)
        {
            // catalogIDs is one string passed as is, and its format is whatever
            // PostDataAccess.PostCatalogPublish expects.
            postDal.PostCatalogPublish(postID, catalogIDs, creator, postOrder);
        }

        /// <summary>
        /// Returns the order as a string rather than an int, exactly as the data layer gives it.
        /// </summary>
        public string GetECPostOrder(int postID)
        {
            return postDal.GetECPostOrder(postID);
        }

        /// <summary>
        /// 调整同栏目其它文章的排序值
        /// </summary>
        public void UpdateOtherEcPostOrder(int postID, int catalogID, int order)
        {
            postDal.UpdateOtherEcPostOrder(postID, catalogID, order);
        }

        public void UpdateEcPostOrder(int postID, int catalogID, int order)
        {
            postDal.UpdateEcPostOrder(postID, catalogID, order);
        }
    }
}
