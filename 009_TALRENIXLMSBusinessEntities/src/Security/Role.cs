/*
 * Specialises Node for the role tree: it fixes the code suffix start at "00", adds a separately
 * stored map code, and implements IRole, treating any root role as the system-administrator role.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 角色（角色树上的节点，表Site_Role）
    /// </summary>
    [Serializable]
    public class Role : Node, IRole
    {
        /// <summary>
        /// 第一级角色代码从"01"开始
        /// </summary>
        protected override string StartNodeCode
        {
            get
            {
                // With width 2 and start 0, NextChildCode numbers a role's children 01, 02 and so
                // on.
                return "00";
            }
        }

        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleID
        {
            get
            {
                // RoleID, RoleName and RoleCode read and write the inherited NodeID, NodeName and
                // NodeCode.
                return this.NodeID;
            }
            set
            {
                this.NodeID = value;
            }
        }

        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName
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
        /// 角色代码
        /// </summary>
        public string RoleCode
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
        /// Unlike the other role values, the map code is not aliased to a Node member.
        /// </summary>
        private string roleMapCodeField;

        /// <summary>
        /// 映射的角色代码（前台用户按此代码取功能）
        /// </summary>
        public string RoleMapCode
        {
            get
            {
                return this.roleMapCodeField;
            }
            set
            {
                this.roleMapCodeField = value;
            }
        }

        /// <summary>
        /// 是否系统管理员角色：角色树的根（无父角色）
        /// </summary>
        public bool IsSysAdminRole
        {
            get
            {
                // Any role with ParentNodeID 0 counts, including a new Role whose parent was never
                // set, since the field defaults to 0.
                return this.ParentNodeID == 0;
            }
        }

        public override string DefaultKeyName
        {
            get
            {
                // Matches KeyValue, which Node maps to NodeID, the same value as RoleID.
                return "RoleID";
            }
        }

        public Role()
        {
        }
    }
}
