/*
 * Abstract base for tree entities keyed by NodeID: it holds the common row values, an in-memory
 * ChildNodes list and a hierarchical NodeCode. NextChildCode derives a new child's code from this
 * node's code and the codes of the children already loaded, taking the suffix width and starting
 * value from the StartNodeCode a subclass supplies.
 */
using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 树节点（角色、功能组、栏目的基类）。
    /// 节点代码按层级编码：子节点代码 = 父节点代码 + 与StartNodeCode等长的序号。
    /// </summary>
    [Serializable]
    public abstract class Node : AbstractReportPk
    {
        private int nodeIDField;
        private string nodeNameField;
        private int parentNodeIDField;
        private string nodeCodeField;
        private int stateField;
        private string descriptionField;
        private string creatorField;
        private DateTime createTimeField;
        private string modifierField;
        private DateTime modifyTimeField;
        private int orderNoField;
        /// <summary>
        /// Created empty with each node and exposed without a setter; callers fill it, and
        /// NextChildCode only sees the children added to it.
        /// </summary>
        private List<Node> childNodesField = new List<Node>();

        /// <summary>
        /// 同一层中序号的起始值（第一个子节点取其后一个值）
        /// </summary>
        protected abstract string StartNodeCode
        { get; }

        /// <summary>
        /// 节点ID
        /// </summary>
        public int NodeID
        {
            get { return this.nodeIDField; }
            set { this.nodeIDField = value; }
        }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName
        {
            get { return this.nodeNameField; }
            set { this.nodeNameField = value; }
        }

        /// <summary>
        /// 父节点ID，根节点为0
        /// </summary>
        public int ParentNodeID
        {
            get { return this.parentNodeIDField; }
            set { this.parentNodeIDField = value; }
        }

        /// <summary>
        /// 节点代码
        /// </summary>
        public string NodeCode
        {
            get { return this.nodeCodeField; }
            set { this.nodeCodeField = value; }
        }

        /// <summary>
        /// 状态：1启用 0禁用
        /// </summary>
        public int State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsStateOpen
        {
            // Only State == 1 counts as open; 0, 2 or a negative value all read false.
            get { return this.stateField == 1; }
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
        /// 创建人
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string Modifier
        {
            get { return this.modifierField; }
            set { this.modifierField = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime
        {
            get { return this.modifyTimeField; }
            set { this.modifyTimeField = value; }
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
        /// 子节点
        /// </summary>
        public List<Node> ChildNodes
        {
            get { return this.childNodesField; }
        }

        /// <summary>
        /// 新增子节点时应取的代码：本节点代码加上已有子节点中最大序号的下一个
        /// </summary>
        public string NextChildCode
        {
            get
            {
                // A null code is treated as empty, so top-level children get just the numeric
                // suffix.
                string code = this.nodeCodeField ?? "";
                int width = StartNodeCode.Length;
                // int.Parse throws FormatException if StartNodeCode is not all digits; its value
                // is the floor, so with no matching children the result is StartNodeCode + 1.
                int max = int.Parse(StartNodeCode);
                foreach (Node child in this.childNodesField)
                {
                    // Only direct children whose code is exactly one suffix longer than this code
                    // and begins with it count; other children, and null codes, are ignored.
                    if (child.NodeCode != null && child.NodeCode.Length == code.Length + width && child.NodeCode.StartsWith(code))
                    {
                        // The suffix must be numeric or int.Parse throws FormatException.
                        max = Math.Max(max, int.Parse(child.NodeCode.Substring(code.Length)));
                    }
                }
                // Example with StartNodeCode "00": code "01" with children "0101" and "0103" gives
                // max 3 and returns "0104"; with no children it returns "0101". PadLeft never
                // truncates, so after suffix 99 the next is "100" and the code grows by a digit.
                return code + (max + 1).ToString().PadLeft(width, '0');
            }
        }

        /// <summary>
        /// 键值：节点ID
        /// </summary>
        public override object KeyValue
        {
            get { return NodeID; }
            // Unboxes with (int): value must be a boxed int or the setter throws.
            set { NodeID = (int)value; }
        }
    }
}
