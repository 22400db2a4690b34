/*
 * Presents a Node as a function group. GroupID, GroupName and GroupCode read and write the base
 * NodeID, NodeName and NodeCode, so each pair of names refers to the same value.
 * ConvertDataRowToRole builds an instance from a DataRow, and DefaultKeyName gives GroupID as the
 * key column.
 */
using System;
using System.Data;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// Summary description for FunctionGroup.
    /// </summary>
    public class FunctionGroup : Node
    {
        protected override string StartNodeCode
        {
            get
            {
                // Every FunctionGroup returns the fixed code "00" for this override that Node
                // declares.
                return "00";
            }
        }

        /// <summary>
        /// 组织ID
        /// </summary>
        public int GroupID
        {
            get
            {
                return this.NodeID;
            }
            set
            {
                this.NodeID = value;
            }
        }

        /// <summary>
        /// 组织名称
        /// </summary>
        public string GroupName
        {
            get
            {
                return this.NodeName;
            }
            set
            {
                this.NodeName = value;
            }
        }

        /// <summary>
        /// 组织代码
        /// </summary>
        public string GroupCode
        {
            get
            {
                return this.NodeCode;
            }
            set
            {
                this.NodeCode = value;
            }
        }


        /// <summary>
        /// DataRow to Role
        /// </summary>
        public static FunctionGroup ConvertDataRowToRole(DataRow row)
        {
            FunctionGroup r = new FunctionGroup();
            r.GroupID = (int)row["GroupID"];
            r.GroupName = (string)row["GroupName"];
            // The ParentID column fills the base ParentNodeID, which has no group-named alias in
            // this class.
            r.ParentNodeID = (int)row["ParentID"];
            r.GroupCode = (string)row["GroupCode"];
            // Only State goes through Convert.ToInt32, so its column may hold any convertible
            // numeric type, such as a byte. The other direct casts need the exact type and throw
            // InvalidCastException on DBNull.
            r.State =Convert.ToInt32(row["State"]);
            r.Description = (string)row["Description"];
            r.Creator = (string)row["Creator"];
            r.CreateTime = (DateTime)row["CreateTime"];
            r.Modifier = (string)row["Modifier"];
            r.ModifyTime = (DateTime)row["ModifyTime"];
            r.OrderNo = (int)row["OrderNo"];
            return r;
        }

        public override string DefaultKeyName
        {
            get
            {
                return "GroupID";
            }
        }

        public FunctionGroup()
        {
        }
    }
}
