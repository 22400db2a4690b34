/*
 * Describes one preset comment option as a serializable record of an int ID, a display name, and
 * two int codes for status and applicable type. Each value is read and written through a plain
 * property with no checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
    /// <summary>
    /// 预设评论意见记录
    /// </summary>
    [Serializable]
    public class Tb_e_CommentItem
    {
        #region 字段
        private int commentItemIDField;

        private string commentItemNameField;

        /// <summary>
        /// Status and CommentItemType are open int codes; this class neither defines nor enforces
        /// their valid values.
        /// </summary>
        private int statusField;

        private int commentItemTypeField;
        #endregion
        /// 构造函数
        public Tb_e_CommentItem() { }
        /// 构造函数
        public Tb_e_CommentItem(int commentItemID, string commentItemName, int status, int commentItemType)
        {
            // The four-argument constructor sets every field; the empty one leaves the ID and both
            // codes at 0 and the name null.
            this.commentItemIDField = commentItemID;
            this.commentItemNameField = commentItemName;
            this.statusField = status;
            this.commentItemTypeField = commentItemType;
        }

        #region 属性
        /// <summary>
        /// 序号
        /// </summary>
        public int CommentItemID
        {
            get { return this.commentItemIDField; }
            set { this.commentItemIDField = value; }
        }

        /// <summary>
        /// 常用意见名称
        /// </summary>
        public string CommentItemName
        {
            get { return this.commentItemNameField; }
            set { this.commentItemNameField = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        /// <summary>
        /// 意见适用类型
        /// </summary>
        public int CommentItemType
        {
            get { return this.commentItemTypeField; }
            set { this.commentItemTypeField = value; }
        }
        #endregion
    }
}
