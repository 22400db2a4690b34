/*
 * Holds one style entry for a site: StyleID, the owning SiteID, a name, path, image URL and
 * description, an integer Status, and creator and modifier names with their times. Each value sits
 * in a private field behind a get/set property. The eleven-argument constructor copies its
 * arguments into those fields in declaration order. No member reads files or URLs, validates a
 * value, or updates one property when another changes.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace TALRENIX.LMS.BusinessEntities.Site
{
    /// <summary>
    /// Site_Style的实体定义(站点样式表)
    /// </summary>
    [Serializable]
    public class Site_Style 
    {
        #region
            //StyleID
            private int styleIDField;

            //SiteID
            private int siteIDField;

            //Name
            private string nameField;

            //Path
            private string pathField;

            //ImageUrl
            private string imageUrlField;

            //Description
            private string descriptionField;

            //Status
            private int statusField;

            //Creator
            private string creatorField;

            //CreateTime
            private DateTime createTimeField;

            //Modifier
            private string modifierField;

            //ModifyTime
            private DateTime modifyTimeField;
        #endregion
        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Site_Style()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public Site_Style(int styleID, int siteID, string name, string path, string imageUrl, string description, int status, string creator, DateTime createTime, string modifier, DateTime modifyTime)
        {
            // The parameters follow the same order as the fields. Several strings sit side by side
            // (name, path, imageUrl, description), so passing them out of order compiles and
            // stores them in the wrong properties.
            this.styleIDField = styleID;
            this.siteIDField = siteID;
            this.nameField = name;
            this.pathField = path;
            this.imageUrlField = imageUrl;
            this.descriptionField = description;
            this.statusField = status;
            this.creatorField = creator;
            // CreateTime and ModifyTime are both DateTime and cannot be null. The parameterless
            // constructor leaves both at DateTime.MinValue.
            this.createTimeField = createTime;
            this.modifierField = modifier;
            this.modifyTimeField = modifyTime;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// StyleID 属性
        /// </summary>
        public int StyleID
        {
            get { return this.styleIDField; }
            set { this.styleIDField = value; }
        }
        
        /// <summary>
        /// SiteID 属性
        /// </summary>
        public int SiteID
        {
            get { return this.siteIDField; }
            set { this.siteIDField = value; }
        }
        
        /// <summary>
        /// Name 属性
        /// </summary>
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
        
        /// <summary>
        /// Path 属性
        /// </summary>
        public string Path
        {
            // Path is only a string and is neither checked nor normalised, so relative, absolute
            // or empty values are stored as given.
            get { return this.pathField; }
            set { this.pathField = value; }
        }
        
        /// <summary>
        /// ImageUrl 属性
        /// </summary>
        public string ImageUrl
        {
            get { return this.imageUrlField; }
            set { this.imageUrlField = value; }
        }
        
        /// <summary>
        /// Description 属性
        /// </summary>
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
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
        /// Creator 属性
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }
        
        /// <summary>
        /// CreateTime 属性
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        
        /// <summary>
        /// Modifier 属性
        /// </summary>
        public string Modifier
        {
            get { return this.modifierField; }
            set { this.modifierField = value; }
        }
        
        /// <summary>
        /// ModifyTime 属性
        /// </summary>
        public DateTime ModifyTime
        {
            // ModifyTime changes only when it is set here; assigning Modifier or any other
            // property leaves it unchanged.
            get { return this.modifyTimeField; }
            set { this.modifyTimeField = value; }
        }
        #endregion
    }
}
