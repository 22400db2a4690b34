/*
 * Holds one article column record as a serializable value object. It has nine private fields, and
 * each is exposed unchanged through a get/set property. The fields are filled either one by one
 * after the empty constructor or all at once through the nine-argument constructor. No property
 * validates or converts its value, so whatever the caller supplies is stored as is.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
    /// <summary>
    /// 文章栏目
    /// </summary>
    [Serializable]
    public class Tb_e_ArticleColumns
    {
        #region 字段
        /// <summary>
        /// The column code is a string key, unlike the int IDs used by most other records here; the
        /// empty constructor leaves it null.
        /// </summary>
        private string columnCodeField;

        private string columnNameField;

        /// <summary>
        /// IsComment, IsPlay and IsCheck are stored as plain ints rather than bools, so any integer
        /// is accepted and no 0/1 range is enforced.
        /// </summary>
        private int isCommentField;

        private int isPlayField;

        /// <summary>
        /// The display order is a plain int and is 0 after the empty constructor; nothing in this
        /// class keeps values unique across columns.
        /// </summary>
        private int displayOrderField;

        private int isCheckField;

        private string remarkField;

        private string createManField;

        /// <summary>
        /// Holds DateTime.MinValue when the empty constructor is used and the property is never
        /// set.
        /// </summary>
        private System.DateTime createTimeField;
        #endregion
        /// 构造函数
        public Tb_e_ArticleColumns() { }
        /// 构造函数
        public Tb_e_ArticleColumns(string columnCode, string columnName, int isComment, int isPlay, int displayOrder, int isCheck, string remark, string createMan, System.DateTime createTime)
        {
            // Arguments are copied into the fields in declaration order; strings are stored as
            // given, null included.
            this.columnCodeField = columnCode;
            this.columnNameField = columnName;
            this.isCommentField = isComment;
            this.isPlayField = isPlay;
            this.displayOrderField = displayOrder;
            this.isCheckField = isCheck;
            this.remarkField = remark;
            this.createManField = createMan;
            this.createTimeField = createTime;
        }

        #region 属性
        /// <summary>
        /// 栏目ID
        /// </summary>
        public string ColumnCode
        {
            get { return this.columnCodeField; }
            set { this.columnCodeField = value; }
        }

        /// <summary>
        /// 栏目名称
        /// </summary>
        public string ColumnName
        {
            get { return this.columnNameField; }
            set { this.columnNameField = value; }
        }

        /// <summary>
        /// 是否允许评论
        /// </summary>
        public int IsComment
        {
            get { return this.isCommentField; }
            set { this.isCommentField = value; }
        }

        /// <summary>
        /// 是否展播
        /// </summary>
        public int IsPlay
        {
            get { return this.isPlayField; }
            set { this.isPlayField = value; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int DisplayOrder
        {
            get { return this.displayOrderField; }
            set { this.displayOrderField = value; }
        }

        /// <summary>
        /// 是否审核
        /// </summary>
        public int IsCheck
        {
            get { return this.isCheckField; }
            set { this.isCheckField = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return this.remarkField; }
            set { this.remarkField = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateMan
        {
            get { return this.createManField; }
            set { this.createManField = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        #endregion
    }
}
