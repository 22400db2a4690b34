/*
 * Holds one video advertisement record: its VideoAdsID, title, content and link, an integer type
 * and status, a remark, the creator as an int, and the creation time. Each value lives in a
 * private field exposed by a matching get/set property. The nine-argument constructor copies its
 * arguments into those fields in order. No member checks or transforms any value, so later reads
 * return exactly what a caller or data layer assigned.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
    /// <summary>
    /// Rs_e_VideoAds的实体定义(视频广告表)
    /// </summary>
    [Serializable]
    public class Rs_e_VideoAds 
    {
        #region
            //VideoAdsID
            private int videoAdsIDField;
            //VideoAdsTile
            private string videoAdsTileField;
            //VideoAdsContent
            private string videoAdsContentField;
            //AdsLink
            private string adsLinkField;
            //VideoAdsType
            private int videoAdsTypeField;
            //Status
            private int statusField;
            //Remark
            private string remarkField;
            //Creator
            private int creatorField;
            //CreateTime
            private DateTime createTimeField;
        #endregion
        #region

        /// <summary>
        /// 空的构造体
        /// </summary>
        public Rs_e_VideoAds()
        {
        }

        /// <summary>
        /// 有参构造体
        /// </summary>
        public Rs_e_VideoAds(int videoAdsID, string videoAdsTile, string videoAdsContent, string adsLink, int videoAdsType, int status, string remark, int creator, DateTime createTime)
        {
            // The arguments are positional, and several neighbours share a type (videoAdsType and
            // status; videoAdsTile, videoAdsContent and adsLink). Swapping two of them still
            // compiles and silently stores the values in the wrong fields.
            this.videoAdsIDField = videoAdsID;
            this.videoAdsTileField = videoAdsTile;
            this.videoAdsContentField = videoAdsContent;
            this.adsLinkField = adsLink;
            this.videoAdsTypeField = videoAdsType;
            this.statusField = status;
            this.remarkField = remark;
            this.creatorField = creator;
            this.createTimeField = createTime;
        }

        #endregion
        
        #region 属性
        /// <summary>
        /// VideoAdsID 属性
        /// </summary>
        public int VideoAdsID
        {
            get { return this.videoAdsIDField; }
            set { this.videoAdsIDField = value; }
        }
        
        /// <summary>
        /// VideoAdsTile 属性
        /// </summary>
        public string VideoAdsTile
        {
            // The property keeps the spelling VideoAdsTile, so any code or mapping that refers to
            // this name as a string must use that spelling exactly.
            get { return this.videoAdsTileField; }
            set { this.videoAdsTileField = value; }
        }
        
        /// <summary>
        /// VideoAdsContent 属性
        /// </summary>
        public string VideoAdsContent
        {
            get { return this.videoAdsContentField; }
            set { this.videoAdsContentField = value; }
        }
        
        /// <summary>
        /// AdsLink 属性
        /// </summary>
        public string AdsLink
        {
            get { return this.adsLinkField; }
            set { this.adsLinkField = value; }
        }
        
        /// <summary>
        /// VideoAdsType 属性
        /// </summary>
        public int VideoAdsType
        {
            get { return this.videoAdsTypeField; }
            set { this.videoAdsTypeField = value; }
        }
        
        /// <summary>
        /// Status 属性
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        
        /// <summary>
        /// Remark 属性
        /// </summary>
        public string Remark
        {
            get { return this.remarkField; }
            set { this.remarkField = value; }
        }
        
        /// <summary>
        /// Creator 属性
        /// </summary>
        public int Creator
        {
            // Creator is typed int, so it cannot hold a textual value.
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }
        
        /// <summary>
        /// CreateTime 属性
        /// </summary>
        public DateTime CreateTime
        {
            // If the parameterless constructor is used and nothing sets it, CreateTime stays at
            // DateTime.MinValue.
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        #endregion
    }
}
