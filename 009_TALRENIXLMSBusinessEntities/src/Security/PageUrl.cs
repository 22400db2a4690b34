/*
 * Serializable record linking a page URL to a function, with a main-page flag, a help ID, a
 * description and a status, all in plain get/set properties. DefaultKeyName and KeyValue are
 * overridden so that the page ID is its key.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 功能的页面链接
    /// </summary>
    [Serializable]
    public class PageUrl : AbstractReportPk
    {
        // PageID
        private int pageIDField;

        // FunctionID
        private int functionIDField;

        // PageURL
        private string pageURLField;

        // IsMainPage
        private int isMainPageField;

        // HelpID
        private int helpIDField;

        // Description
        private string descriptionField;

        // Status
        private int statusField;

        /// <summary>
        /// 页面ID
        /// </summary>
        public int PageID
        {
            get { return this.pageIDField; }
            set { this.pageIDField = value; }
        }

        /// <summary>
        /// 功能ID
        /// </summary>
        public int FunctionID
        {
            get { return this.functionIDField; }
            set { this.functionIDField = value; }
        }

        /// <summary>
        /// 页面地址
        /// </summary>
        public string PageURL
        {
            get { return this.pageURLField; }
            set { this.pageURLField = value; }
        }

        /// <summary>
        /// 是否功能主页：1是
        /// </summary>
        public int IsMainPage
        {
            // Kept as an int rather than a bool and never range-checked here, so values other than
            // 0 and 1 are stored as given.
            get { return this.isMainPageField; }
            set { this.isMainPageField = value; }
        }

        /// <summary>
        /// 帮助ID
        /// </summary>
        public int HelpID
        {
            get { return this.helpIDField; }
            set { this.helpIDField = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        /// <summary>
        /// 状态：1启用 0禁用
        /// </summary>
        public int Status
        {
            // Like IsMainPage, Status is an unchecked int.
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        /// <summary>
        /// 获取对应PK的字段名
        /// </summary>
        public override string DefaultKeyName
        {
            // Names the same property that KeyValue reads and writes.
            get { return "PageID"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override object KeyValue
        {
            get { return PageID; }
            // The (int) unbox throws for null or for any value that is not a boxed int, such as a
            // long or a string.
            set { PageID = (int)value; }
        }
    }
}
