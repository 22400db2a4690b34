/*
 * Holds one configured site path as a serializable record: its ID, owning site ID, name, path
 * string, status, description and public flag. The full constructor copies its seven arguments
 * into fields in order, and each property reads or writes one field without checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Site
{
    //实体对象：站点地址
    [Serializable]
    public class Site_Config_Path
    {
        //默认构造函数
        public Site_Config_Path()
        { }
        //完全构造函数

        public Site_Config_Path(int pathId, int siteId, string name, string path, int status
            ,string description,int isPublic)
        {
            this.pathIdField = pathId;
            // The siteId parameter feeds the SiteID property. pathId, siteId and status are all
            // ints, so swapping them in a call gives no compile error.
            this.siteIDField = siteId;
            this.nameField = name;
            this.pathField = path;
            this.statusField = status;
            this.descriptionField = description;
            this.isPublicField = isPublic;
        }
        //路径ID
        private int pathIdField;
        public int PathId
        {
            get { return this.pathIdField; }
            set { this.pathIdField = value; }
        }
        //站点ID
        private int siteIDField;
        public int SiteID
        {
            get { return this.siteIDField; }
            set { this.siteIDField = value; }
        }
        //名称
        private string nameField;
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
        //路径
        private string pathField;
        public string Path
        {
            get { return this.pathField; }
            set { this.pathField = value; }
        }
        //状态
        private int statusField;
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        //描述
        private string descriptionField;
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }
        //是否公开

        private int isPublicField;
        /// <summary>
        /// IsPublic is an int rather than a bool, so any int value is accepted, not only 0 or 1.
        /// </summary>
        public int IsPublic
        {
            get { return this.isPublicField; }
            set { this.isPublicField = value; }
        }
    }
}
