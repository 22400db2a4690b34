/*
 * Holds two serializable records for surveys. The first assigns a survey to a target object, which
 * is identified by a string code plus a string type code. The second defines a column that belongs
 * to a survey through its query ID and carries a name and a column count. Both classes keep
 * private fields behind plain properties, offer an empty and a full constructor, and validate
 * nothing.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    /// <summary>
    /// 调查发布对象
    /// </summary>
    [Serializable]
    public class Tb_r_QueryPublishObject
    {
        #region 字段
        private int queryPublishIDField;

        /// <summary>
        /// One string field covers several kinds of target, so the same code text can denote
        /// different objects; ResourceTypeCode is what tells them apart.
        /// </summary>
        private string resourceCodeField;

        /// <summary>
        /// Names the survey this publication belongs to; no reference check is made here.
        /// </summary>
        private int queryIDField;

        /// <summary>
        /// A plain string type code; values outside the documented ones are stored unchanged.
        /// </summary>
        private string resourceTypeCodeField;

        private System.DateTime createTimeField;
        #endregion
        /// 构造函数
        public Tb_r_QueryPublishObject() { }
        /// 构造函数
        public Tb_r_QueryPublishObject(int queryPublishID, string resourceCode, int queryID, string resourceTypeCode, System.DateTime createTime)
        {
            // Fields are set straight from the arguments. The empty constructor leaves both IDs at
            // 0, both strings null and CreateTime at DateTime.MinValue.
            this.queryPublishIDField = queryPublishID;
            this.resourceCodeField = resourceCode;
            this.queryIDField = queryID;
            this.resourceTypeCodeField = resourceTypeCode;
            this.createTimeField = createTime;
        }

        #region 属性
        /// <summary>
        /// 调查发布对象ID
        /// </summary>
        public int QueryPublishID
        {
            get { return this.queryPublishIDField; }
            set { this.queryPublishIDField = value; }
        }

        /// <summary>
        /// 对象编码（专业编号、班级编号、用户ID）
        /// </summary>
        public string ResourceCode
        {
            get { return this.resourceCodeField; }
            set { this.resourceCodeField = value; }
        }

        /// <summary>
        /// 调查ID
        /// </summary>
        public int QueryID
        {
            get { return this.queryIDField; }
            set { this.queryIDField = value; }
        }

        /// <summary>
        /// 对象类型编码（专业-Major，班级-Class）
        /// </summary>
        public string ResourceTypeCode
        {
            get { return this.resourceTypeCodeField; }
            set { this.resourceTypeCodeField = value; }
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

    /// <summary>
    /// 分栏
    /// </summary>
    [Serializable]
    public class Tb_e_Column
    {
        #region 字段
        private int columnIDField;

        /// <summary>
        /// Links the column to its survey by ID; the property documents it as the template ID.
        /// </summary>
        private int queryIDField;

        private string columnNameField;

        /// <summary>
        /// The column count is an int, and zero or negative values are not rejected.
        /// </summary>
        private int columnNoField;

        private System.DateTime createTimeField;
        #endregion
        /// 构造函数
        public Tb_e_Column() { }
        /// 构造函数
        public Tb_e_Column(int columnID, int queryID, string columnName, int columnNo, System.DateTime createTime)
        {
            // The five arguments are copied into the fields in order, with no checks.
            this.columnIDField = columnID;
            this.queryIDField = queryID;
            this.columnNameField = columnName;
            this.columnNoField = columnNo;
            this.createTimeField = createTime;
        }

        #region 属性
        /// <summary>
        /// 分栏ID
        /// </summary>
        public int ColumnID
        {
            get { return this.columnIDField; }
            set { this.columnIDField = value; }
        }

        /// <summary>
        /// 调查模板ID
        /// </summary>
        public int QueryID
        {
            get { return this.queryIDField; }
            set { this.queryIDField = value; }
        }

        /// <summary>
        /// 分栏名称
        /// </summary>
        public string ColumnName
        {
            get { return this.columnNameField; }
            set { this.columnNameField = value; }
        }

        /// <summary>
        /// 栏数
        /// </summary>
        public int ColumnNo
        {
            get { return this.columnNoField; }
            set { this.columnNoField = value; }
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
