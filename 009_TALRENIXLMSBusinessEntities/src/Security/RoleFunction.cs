/*
 * Serializable link granting a role one function within a function group, with creator and
 * creation time. ConvertDataRowToRoleFunction maps a DataRow column by column, and the key
 * overrides make RoleFunctionID its key.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 角色功能关联（表Site_RoleFunction）
    /// </summary>
    [Serializable]
    public class RoleFunction : AbstractReportPk
    {
        // RoleFunctionID
        private int roleFunctionIDField;

        // RoleID
        private int roleIDField;

        // FunctionGroupID
        private int functionGroupIDField;

        // FunctionID
        private int functionIDField;

        // Creator
        private string creatorField;

        // CreateTime
        private DateTime createTimeField;

        /// <summary>
        /// 角色功能关联ID
        /// </summary>
        public int RoleFunctionID
        {
            get { return this.roleFunctionIDField; }
            set { this.roleFunctionIDField = value; }
        }

        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleID
        {
            get { return this.roleIDField; }
            set { this.roleIDField = value; }
        }

        /// <summary>
        /// 功能组ID
        /// </summary>
        public int FunctionGroupID
        {
            // Both the group ID and the function ID are stored; this class does not check that the
            // function belongs to that group.
            get { return this.functionGroupIDField; }
            set { this.functionGroupIDField = value; }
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
        /// 数据行转换为角色功能关联对象
        /// </summary>
        public static RoleFunction ConvertDataRowToRoleFunction(System.Data.DataRow row)
        {
            RoleFunction r = new RoleFunction();
            // The four (int) casts unbox directly, so each ID column must hold a non-null Int32:
            // DBNull or a different numeric type throws InvalidCastException, and a misspelt
            // column name throws ArgumentException.
            r.RoleFunctionID = (int)row["RoleFunctionID"];
            r.RoleID = (int)row["RoleID"];
            r.FunctionGroupID = (int)row["FunctionGroupID"];
            r.FunctionID = (int)row["FunctionID"];
            // Only Creator tolerates DBNull, becoming null through the as cast.
            r.Creator = row["Creator"] as string;
            // CreateTime must hold a DateTime; DBNull throws InvalidCastException.
            r.CreateTime = (DateTime)row["CreateTime"];
            return r;
        }

        /// <summary>
        /// 获取对应PK的字段名
        /// </summary>
        public override string DefaultKeyName
        {
            // Names the property that KeyValue exposes.
            get { return "RoleFunctionID"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override object KeyValue
        {
            get { return RoleFunctionID; }
            // value must be a boxed int; null or any other type throws on the unbox.
            set { RoleFunctionID = (int)value; }
        }
    }
}
