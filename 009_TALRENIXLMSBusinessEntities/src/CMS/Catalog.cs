/*
 * Represents one catalog as a subclass of Node: the catalog ID, name and code properties alias
 * Node's own members, while the role ID and role code are stored in this class.
 * ConvertDataRowToCatalog builds an instance from a DataRow of catalog columns, and DefaultKeyName
 * names the same key column that method reads.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
    /// <summary>
    /// 栏目（栏目树上的节点，表CMS_Catalog）
    /// </summary>
    [Serializable]
    public class Catalog : Node
    {
        /// <summary>
        /// 第一级栏目代码从"01"开始
        /// </summary>
        protected override string StartNodeCode
        {
            get
            {
                return "00";
            }
        }

        /// <summary>
        /// 栏目ID
        /// </summary>
        public int CatalogID
        {
            get
            {
                // CatalogID, CatalogName and CatalogCode read and write the inherited NodeID,
                // NodeName and NodeCode.
                return this.NodeID;
            }
            set
            {
                this.NodeID = value;
            }
        }

        /// <summary>
        /// 栏目名称
        /// </summary>
        public string CatalogName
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
        /// 栏目代码
        /// </summary>
        public string CatalogCode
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
        /// RoleID and RoleCode are independent fields kept only in this class, so setting one never
        /// updates the other.
        /// </summary>
        private int roleIDField;

        /// <summary>
        /// 所属角色ID
        /// </summary>
        public int RoleID
        {
            get
            {
                return this.roleIDField;
            }
            set
            {
                this.roleIDField = value;
            }
        }

        private string roleCodeField;

        /// <summary>
        /// 所属角色代码
        /// </summary>
        public string RoleCode
        {
            get
            {
                return this.roleCodeField;
            }
            set
            {
                this.roleCodeField = value;
            }
        }

        /// <summary>
        /// DataRow to Catalog
        /// </summary>
        public static Catalog ConvertDataRowToCatalog(DataRow row)
        {
            // Text columns may be NULL and are read as null; State is a smallint column.
            Catalog c = new Catalog();
            // Each (int) or (DateTime) cast unboxes directly, so a DBNull or a differently typed
            // value in that column throws InvalidCastException, and a missing column throws
            // ArgumentException from the indexer.
            c.CatalogID = (int)row["CatalogID"];
            c.CatalogName = row["CatalogName"] as string;
            // The row's ParentID column fills the inherited ParentNodeID.
            c.ParentNodeID = (int)row["ParentID"];
            c.CatalogCode = row["CatalogCode"] as string;
            // Convert.ToInt32 widens whatever numeric type the column holds, e.g. a boxed short 2
            // becomes int 2 where a direct (int) cast would throw; a DBNull State still throws
            // InvalidCastException.
            c.State = Convert.ToInt32(row["State"]);
            c.Description = row["Description"] as string;
            c.Creator = row["Creator"] as string;
            // CreateTime and ModifyTime must be non-NULL in the row, unlike Creator and Modifier,
            // which come back as null through the as string reads.
            c.CreateTime = (DateTime)row["CreateTime"];
            c.Modifier = row["Modifier"] as string;
            c.ModifyTime = (DateTime)row["ModifyTime"];
            c.OrderNo = (int)row["OrderNo"];
            c.RoleID = (int)row["RoleID"];
            c.RoleCode = row["RoleCode"] as string;
            return c;
        }

        /// <summary>
        /// "CatalogID" matches the column that ConvertDataRowToCatalog reads the ID from.
        /// </summary>
        public override string DefaultKeyName
        {
            get
            {
                return "CatalogID";
            }
        }

        /// <summary>
        /// Leaves the role fields at their defaults (0 and null); ConvertDataRowToCatalog calls it
        /// and then fills each property from the row.
        /// </summary>
        public Catalog()
        {
        }
    }
}
