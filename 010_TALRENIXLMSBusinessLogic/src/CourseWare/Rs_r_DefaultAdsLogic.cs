/*
 * Business layer for default ad (默认广告) records that forwards every call to one static
 * Rs_r_DefaultAdsDataAccess. It adds two rules of its own: removing a list runs inside a
 * TransactionScope, and GetById turns a missing row into Rs_r_DefaultAdsNotFoundException. No
 * method here writes a log entry.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using System.Transactions;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    ///  Rs_r_DefaultAds业务逻辑
    /// </summary>
    public class Rs_r_DefaultAdsLogic
    {        
        /// <summary>
        /// Static, so all instances share one data-access object.
        /// </summary>
        private static readonly Rs_r_DefaultAdsDataAccess rs_r_DefaultAdsDal = new Rs_r_DefaultAdsDataAccess();
                
        /// <summary>
        ///  增加Rs_r_DefaultAds信息
        /// </summary>
        /// <param name="rs_r_DefaultAds">Rs_r_DefaultAds信息</param>
        public void Add(Rs_r_DefaultAds rs_r_DefaultAds)
        {           
            // The entity is passed straight to the data layer.
            rs_r_DefaultAdsDal.Add(rs_r_DefaultAds);
        }
        
        /// <summary>
        /// 删除Rs_r_DefaultAds信息
        /// </summary>
        /// <param name="defaultAdsID">默认广告ID</param>
        public void Remove(int defaultAdsID)
        {            
            rs_r_DefaultAdsDal.Remove(defaultAdsID);
        }

        /// <summary>
        /// 删除Rs_r_DefaultAds信息
        /// </summary>
        /// <param name="rs_r_DefaultAds">Rs_r_DefaultAds信息</param>
        public void Remove(Rs_r_DefaultAds rs_r_DefaultAds)
        {
            // Only DefaultAdsID is read, and a null entity throws NullReferenceException.
            Remove(rs_r_DefaultAds.DefaultAdsID);
        }

        ///<summary>
        ///删除Rs_r_DefaultAds
        ///</summary>
        ///<param name="rs_r_DefaultAdss">Rs_r_DefaultAds列表</param>
        public void Remove(List<Rs_r_DefaultAds> rs_r_DefaultAdss)
        {            
            // The removals share one ambient transaction. Complete is reached only after every
            // item has been removed. If any removal throws, the scope is disposed without
            // Complete, and the work that enlisted in the transaction is rolled back.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach(var rs_r_DefaultAds in rs_r_DefaultAdss) Remove(rs_r_DefaultAds);                
                scope.Complete();
            }            
        }

        /// <summary>
        /// 保存Rs_r_DefaultAds信息
        /// </summary>
        /// <param name="rs_r_DefaultAds">Rs_r_DefaultAds信息</param>
        public void Save(Rs_r_DefaultAds rs_r_DefaultAds)
        {            
            // The whole entity goes to the data layer's Save.
            rs_r_DefaultAdsDal.Save(rs_r_DefaultAds);
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="rs_r_DefaultAds">Rs_r_DefaultAds信息</param>
        public void SaveDefaultAdsSet(Rs_r_DefaultAds rs_r_DefaultAds)
        {
            // Calls a different data-layer method from Save, with the same entity.
            rs_r_DefaultAdsDal.SaveDefaultAdsSet(rs_r_DefaultAds);
        }

        /// <summary>
        ///  根据默认广告ID获取Rs_r_DefaultAds信息
        /// </summary>
        /// <param name="defaultAdsID">默认广告ID</param>
        /// <returns>Rs_r_DefaultAds信息</returns>
        public Rs_r_DefaultAds GetById(int defaultAdsID)
        {            
            Rs_r_DefaultAds rs_r_DefaultAds = rs_r_DefaultAdsDal.GetById(defaultAdsID);
            // A missing row becomes Rs_r_DefaultAdsNotFoundException, so callers never receive
            // null.
            if (rs_r_DefaultAds == null)
            {
                throw new Rs_r_DefaultAdsNotFoundException(defaultAdsID);
            }
            return rs_r_DefaultAds;
        }

        /// <summary>
        /// 获取所有的Rs_r_DefaultAds信息
        /// </summary>        
        /// <returns>所有的Rs_r_DefaultAds信息</returns>
        public List<Rs_r_DefaultAds> GetAll()
        {
            return rs_r_DefaultAdsDal.GetAll();                           
        }

        /// <summary>
        /// 获取所有的默认广告信息
        /// </summary>
        /// <param name="videoAdsType">广告媒体类型</param>
        public DataTable GetAllSet(Int32 videoAdsType)
        {
            // The media type is passed through unchanged.
            return rs_r_DefaultAdsDal.GetAllSet(videoAdsType);
        }

        /// <summary>
        /// 根据点位获取广告信息
        /// </summary>
        /// <param name="playPointCode">点位编号</param>
        /// <param name="templatePointCode">模板点位编号</param>
        /// <returns>广告信息</returns>
        public DataTable GetByTerminalPlayPoint(string playPointCode, string templatePointCode)
        {
            // Both point codes are passed to the data layer unchanged.
            return rs_r_DefaultAdsDal.GetByTerminalPlayPoint(playPointCode, templatePointCode);
        }

        /// <summary>
        /// 获取所有的Rs_r_DefaultAds信息
        /// </summary>                
        /// <param name="startRowIndex">开始行索引，数据的index从0开始</param>
        /// <param name="maximumRows">获取的行的最大个数</param>        
        /// <param name="sortExpression">排序表达式，为空则默认按照ID排序，如果需要按照其他排序，则要传递SortExpression="ID DESC"</param>
        /// <param name="criteria">查询条件</param>
        /// <param name="totalRecords">总行数</param>
        /// <returns>所有的Rs_r_DefaultAds信息</returns>
        public List<Rs_r_DefaultAds> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // totalRecords is assigned by the data layer; the paging values are passed through
            // without checks.
            return rs_r_DefaultAdsDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
