/*
 * Describes one play point by its code, name, remark and an integer VideoAdsType, storing each
 * value in a private field behind a get/set property with no validation.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
    /// <summary>
    /// Rs_e_PlayPoint的实体定义(广告播放点)
    /// </summary>
    [Serializable]
    public class Rs_e_PlayPoint 
    {
        #region
            //PlaypointCode
            private string playpointCodeField;
            //PlaypointName
            private string playpointNameField;
            //Remark
            private string remarkField;
            //VideoAdsType
            private int videoAdsTypeField;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Rs_e_PlayPoint()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public Rs_e_PlayPoint(string playpointCode, string playpointName, string remark, int videoAdsType)
        {
            // The four-argument constructor fills every field, so an object built this way needs
            // no further setters. The parameterless constructor leaves the strings null and
            // VideoAdsType at 0.
            this.playpointCodeField = playpointCode;
            this.playpointNameField = playpointName;
            this.remarkField = remark;
            this.videoAdsTypeField = videoAdsType;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// PlaypointCode 属性
        /// </summary>
        public string PlaypointCode
        {
            // The code and name are plain strings, and this type does not reject empty or
            // duplicate codes.
            get { return this.playpointCodeField; }
            set { this.playpointCodeField = value; }
        }
        
        /// <summary>
        /// PlaypointName 属性
        /// </summary>
        public string PlaypointName
        {
            get { return this.playpointNameField; }
            set { this.playpointNameField = value; }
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
        /// VideoAdsType 属性
        /// </summary>
        public int VideoAdsType
        {
            // VideoAdsType is an int, the same type as Rs_e_VideoAds.VideoAdsType, and nothing
            // here limits which values it may take.
            get { return this.videoAdsTypeField; }
            set { this.videoAdsTypeField = value; }
        }
        #endregion
    }
}
