/*
 * Stores and reads registered page URLs through one static PageUrlDataAccess. Save inserts or
 * updates depending on PageID, and GetAllRegisterUrls reduces every row to its URL string.
 */
using System;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 功能页面链接服务类
    /// </summary>
    public class PageUrlLogic
    {
        private static readonly PageUrlDataAccess DAL = new PageUrlDataAccess();

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(PageUrl pageUrl)
        {
            // PageID 0 means the URL is not yet stored, so it is inserted; otherwise the existing
            // row is updated.
            if (pageUrl.PageID == 0)
                DAL.Add(pageUrl);
            else
                DAL.Update(pageUrl);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(PageUrl pageUrl)
        {
            DAL.Delete(pageUrl);
        }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        public PageUrl GetPageUrlByID(int pageID)
        {
            return (PageUrl)DAL.Query(pageID);
        }

        /// <summary>
        /// 全部注册的页面链接（受权限控制的页面）
        /// </summary>
        public string[] GetAllRegisterUrls()
        {
            // An empty filter queries all rows. Each row is mapped to its PageURL, and the array
            // keeps the query's order.
            return Array.ConvertAll((PageUrl[])DAL.Query(""), item => item.PageURL);
        }
    }
}
