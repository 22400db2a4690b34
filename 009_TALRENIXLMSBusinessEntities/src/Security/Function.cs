/*
 * Serializable record for one function within a function group, held in plain get/set properties.
 * It overrides DefaultKeyName and KeyValue from AbstractReportPk so that the function ID serves as
 * its key.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 功能（功能组下的功能模块）
    /// </summary>
    [Serializable]
    public class Function : AbstractReportPk
    {
        // FunctionID
        private int functionIDField;

        // FunctionGroupID
        private int functionGroupIDField;

        // FunctionName
        private string functionNameField;

        // Description
        private string descriptionField;

        // Status
        private int statusField;

        // OrderNo
        private int orderNoField;

        /// <summary>
        /// 功能ID
        /// </summary>
        public int FunctionID
        {
            get { return this.functionIDField; }
            set { this.functionIDField = value; }
        }

        /// <summary>
        /// 功能组ID
        /// </summary>
        public int FunctionGroupID
        {
            get { return this.functionGroupIDField; }
            set { this.functionGroupIDField = value; }
        }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunctionName
        {
            get { return this.functionNameField; }
            set { this.functionNameField = value; }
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
            // Status is a plain int; this class never checks it against the 1 and 0 values the
            // summary names.
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo
        {
            get { return this.orderNoField; }
            set { this.orderNoField = value; }
        }

        /// <summary>
        /// 获取对应PK的字段名
        /// </summary>
        public override string DefaultKeyName
        {
            // Returns the literal "FunctionID", the name of the same property that KeyValue reads
            // and writes.
            get { return "FunctionID"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override object KeyValue
        {
            get { return FunctionID; }
            // The setter unboxes with (int), so value must be a boxed int: null throws
            // NullReferenceException and any other type, including a long or a string, throws
            // InvalidCastException.
            set { FunctionID = (int)value; }
        }
    }
}
