/*
 * Video advertisement business logic that wraps a shared data-access object for create, delete,
 * update, lookup and paged listing. AddOrSaveVideoAds is the validating entry point. It rejects
 * duplicate titles, and for type 1 ads also duplicate content, then either inserts the ad or
 * updates it while keeping the stored creator fields.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using TALRENIX.LMS.BusinessLogic.Caching;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    ///<summary>
    /// (0795)视频广告[Rs_e_VideoAds] 业务逻辑类 
    ///</summary>	
    public class Rs_e_VideoAdsLogic
    {
        /// <summary>
        /// Static, so every instance shares this data-access object.
        /// </summary>
        private static readonly Rs_e_VideoAdsDataAccess rs_e_VideoAdsDal = new Rs_e_VideoAdsDataAccess();

        #region Insert,Update,Delete
        ///<summary>
        ///增加一条数据
        ///</summary>
        public void Add(Rs_e_VideoAds rs_e_VideoAds)
        {		
            rs_e_VideoAdsDal.Add(rs_e_VideoAds);
        }

        ///<summary>
        ///删除一条数据
        ///</summary>
        public void Remove(int videoAdsID)
        {
            rs_e_VideoAdsDal.Remove(videoAdsID);
        }

        ///<summary>
        ///删除一条数据
        ///</summary>
        public void Remove(Rs_e_VideoAds rs_e_VideoAds)
        {
            Remove(rs_e_VideoAds.VideoAdsID);
        }

        ///<summary>
        ///删除一组数据
        ///</summary>
        public void Remove(List<Rs_e_VideoAds> rs_e_VideoAdss)
        {
            // Deletions run inside one ambient transaction, and Complete is reached only if every
            // Remove returns. An exception from any item leaves the scope uncommitted, so enlisted
            // deletes roll back on Dispose. An empty list just completes an empty scope.
            using (TransactionScope ts = new TransactionScope())
            {
                foreach (Rs_e_VideoAds item in rs_e_VideoAdss)
                {
                    Remove(item);
                }
                ts.Complete();
            }
        }

        ///<summary>
        ///更改一条数据
        ///</summary>	
        public void Save(Rs_e_VideoAds rs_e_VideoAds)
        {
            rs_e_VideoAdsDal.Save(rs_e_VideoAds);
        }
        #endregion:Insert,Update,Delete

        #region GetEntity
        ///<summary>
        /// 取得一条数据
        ///</summary>
        public Rs_e_VideoAds GetById(int videoAdsID)
        {
            Rs_e_VideoAds rs_e_VideoAds = rs_e_VideoAdsDal.GetById(videoAdsID);
            // A missing row becomes a typed not-found exception carrying the ID, so callers never
            // receive null from this method.
            if (rs_e_VideoAds == null)
            {
                throw new Rs_e_VideoAdsNotFoundException(videoAdsID);
            }
            return rs_e_VideoAds;
        }

        ///<summary>
        ///根据条件获取一个列表。
        ///</summary>
        public List<Rs_e_VideoAds> GetAll()
        {
		    return rs_e_VideoAdsDal.GetAll();
        }
        #endregion

        #region PagedList
        ///<summary>
        ///取得列表 (分页)
        ///</summary>
        public List<Rs_e_VideoAds> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return rs_e_VideoAdsDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
        #endregion PagedList

        #region ViewRs_e_VideoAds

        public bool AddOrSaveVideoAds(Rs_e_VideoAds rs_e_VideoAds, out string error)
        {
            // error stays empty on success and holds a user-facing message whenever the method
            // returns false.
            error = string.Empty;
            // The lookup takes the ad's ID as well as its title, and any row it returns blocks the
            // save.
            List<Rs_e_VideoAds> videoList = rs_e_VideoAdsDal.GetByTitle(rs_e_VideoAds.VideoAdsID, rs_e_VideoAds.VideoAdsTile);
            if (videoList.Count > 0)
            {
                error = "录入的标题已存在";
                return false;
            }

            // Content is checked for duplicates only when VideoAdsType is 1; all other types skip
            // this check.
            if (rs_e_VideoAds.VideoAdsType == 1)
            {
                videoList = rs_e_VideoAdsDal.GetByContent(rs_e_VideoAds.VideoAdsID, rs_e_VideoAds.VideoAdsContent);
                if (videoList.Count > 0)
                {
                    error = "录入的网址已存在";
                    return false;
                }
            }

            // ID 0 means a new ad; any other ID is treated as an update of an existing row.
            if (rs_e_VideoAds.VideoAdsID == 0)
            {
                Add(rs_e_VideoAds);
            }
            else
            {
                // GetById throws if the stored row is gone. Otherwise Creator and CreateTime are
                // copied from the stored row, so the save keeps the original values rather than
                // whatever the incoming object carried.
                Rs_e_VideoAds videoInfo = GetById(rs_e_VideoAds.VideoAdsID);
                rs_e_VideoAds.Creator = videoInfo.Creator;
                rs_e_VideoAds.CreateTime = videoInfo.CreateTime;
                Save(rs_e_VideoAds);
            }
            return true;
        }

        #endregion ViewRs_e_VideoAds
    }
}
