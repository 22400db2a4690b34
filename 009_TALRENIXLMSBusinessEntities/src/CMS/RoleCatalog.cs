/*
 * Holds one row linking a role to a catalog: its own RoleCatalogID key, the RoleID and CatalogID
 * it joins, the catalog's code, and who created it and when. Callers either build it with the
 * constructors and setters, or turn a DataRow into one with ConvertDataRowToRoleCatalog, which
 * reads columns named like the properties. The DefaultKeyName and KeyValue overrides present
 * RoleCatalogID as the primary key to the AbstractReportPk base. The key column name and the key
 * property must therefore stay in step.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
    /// <summary>
    /// RoleCatalog 的摘要说明。
    /// </summary>
    public class RoleCatalog : TALRENIX.LMS.BusinessEntities.Security.AbstractReportPk
    {
        // RoleCatalogID
        private int roleCatalogIDField;

        // RoleID
        private int roleIDField;

        // CatalogID
        private int catalogIDField;
        // CatalogCode

        private string catalogCodeField;

        // Creator
        private string creatorField;

        // CreateTime
        private DateTime createTimeField;

        /// <summary>
        /// 无参构造
        /// </summary>
        public RoleCatalog()
        {
        }

        /// <summary>
        /// 有参构造
        /// </summary>
        public RoleCatalog(int roleCatalogID, int roleID, int catalogID, string catalogCode, string creator, DateTime createTime)
        {
            // The constructor assigns every field from its arguments in declaration order and
            // checks none of them, so null strings are stored as given.
            this.roleCatalogIDField = roleCatalogID;
            this.roleIDField = roleID;
            this.catalogIDField = catalogID;
            this.catalogCodeField = catalogCode;
            this.creatorField = creator;
            this.createTimeField = createTime;
        }


        /// <summary>
        /// RoleCatalogID 属性
        /// </summary>
        public int RoleCatalogID
        {
            get { return this.roleCatalogIDField; }
            set { this.roleCatalogIDField = value; }
        }

        /// <summary>
        /// RoleID 属性
        /// </summary>
        public int RoleID
        {
            get { return this.roleIDField; }
            set { this.roleIDField = value; }
        }
        /// <summary>
        /// CatalogID 属性
        /// </summary>
        public int CatalogID
        {
            get { return this.catalogIDField; }
            set { this.catalogIDField = value; }
        }

        /// <summary>
        /// CatalogCode 属性
        /// </summary>
        public string CatalogCode
        {
            get { return this.catalogCodeField; }
            set { this.catalogCodeField = value; }
        }

        /// <summary>
        /// Creator 属性
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }

        /// <summary>
        /// CreateTime 属性
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// 数据行转换为角色关联目录对象
        /// </summary>
        public static RoleCatalog ConvertDataRowToRoleCatalog(System.Data.DataRow row)
        {
            RoleCatalog r = new RoleCatalog();
            // Each cast unboxes the column value exactly, so an int column must hold an Int32, and
            // any DBNull value throws InvalidCastException. For example, a row with a null Creator
            // fails here instead of giving a null property.
            r.RoleCatalogID = (int)row["RoleCatalogID"];
            r.RoleID = (int)row["RoleID"];
            r.CatalogID = (int)row["CatalogID"];
            r.CatalogCode = (string)row["CatalogCode"];
            r.Creator = (string)row["Creator"];
            r.CreateTime = (DateTime)row["CreateTime"];
            return r;
        }


        /// <summary>
        /// 获取对应PK的字段名
        /// </summary>
        public override string DefaultKeyName
        {
            // This name must match the column that ConvertDataRowToRoleCatalog reads into
            // RoleCatalogID.
            get { return "RoleCatalogID"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override object KeyValue
        {
            get { return RoleCatalogID; }
            // The setter unboxes to int, so a boxed long such as 5L throws InvalidCastException
            // even though 5 fits in an int.
            set { RoleCatalogID = (int)value; }
        }

    }
}
