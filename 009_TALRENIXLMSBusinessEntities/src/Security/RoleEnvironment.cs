/*
 * Serializable link between a role and an environment, with creator and creation time;
 * ConvertDataRowToRoleEnvironment builds one from a DataRow, and the key overrides make
 * RoleEnvironmentID its key.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 角色环境关联（表Site_Role_Environment）
    /// </summary>
    [Serializable]
    public class RoleEnvironment : AbstractReportPk
    {
        // RoleEnvironmentID
        private int roleEnvironmentIDField;

        // RoleID
        private int roleIDField;

        // EnvironmentID
        private int environmentIDField;

        // Creator
        private string creatorField;

        // CreateTime
        private DateTime createTimeField;

        /// <summary>
        /// 角色环境关联ID
        /// </summary>
        public int RoleEnvironmentID
        {
            get { return this.roleEnvironmentIDField; }
            set { this.roleEnvironmentIDField = value; }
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
        /// 环境ID
        /// </summary>
        public int EnvironmentID
        {
            get { return this.environmentIDField; }
            set { this.environmentIDField = value; }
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
        /// 数据行转换为角色环境关联对象
        /// </summary>
        public static RoleEnvironment ConvertDataRowToRoleEnvironment(System.Data.DataRow row)
        {
            RoleEnvironment r = new RoleEnvironment();
            // Each (int) cast is an unbox: a DBNull value or a column of another numeric type
            // throws InvalidCastException, and a missing column name makes the DataRow indexer
            // throw ArgumentException.
            r.RoleEnvironmentID = (int)row["RoleEnvironmentID"];
            r.RoleID = (int)row["RoleID"];
            r.EnvironmentID = (int)row["EnvironmentID"];
            // The as cast turns DBNull, or any other non-string value, into null instead of
            // throwing.
            r.Creator = row["Creator"] as string;
            // CreateTime has no null fallback: DBNull here throws InvalidCastException.
            r.CreateTime = (DateTime)row["CreateTime"];
            // The returned object holds copies of the values, so later edits to the row do not
            // reach it.
            return r;
        }

        /// <summary>
        /// 获取对应PK的字段名
        /// </summary>
        public override string DefaultKeyName
        {
            // Same name as the property KeyValue wraps.
            get { return "RoleEnvironmentID"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override object KeyValue
        {
            get { return RoleEnvironmentID; }
            // Setting a non-int value, or null, throws from the unbox.
            set { RoleEnvironmentID = (int)value; }
        }
    }
}
