/*
 * Holds one back-office user's account values for IUser and IManageUser. ConvertDataRowToUser
 * fills the column values from a DataRow but not MapRole, which a caller sets separately; until
 * then IsSysAdmin is false. One Role field backs both the public Role-typed MapRole and the
 * explicit IUser.MapRole, so an assignment through either is seen by both.
 */
using System;
using System.Data;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 后台管理用户（表Site_User）
    /// </summary>
    [Serializable]
    public class User : AbstractReportPk, IUser, IManageUser
    {
        private int userIDField;
        private string loginNameField;
        private string realNameField;
        /// <summary>
        /// Held as given; this class neither encrypts nor compares it.
        /// </summary>
        private string passWordField;
        private string emailField;
        private string telphoneField;
        private string descriptionField;
        private int statusField;
        private string creatorField;
        private DateTime createTimeField;
        private string modifierField;
        private DateTime modifyTimeField;
        /// <summary>
        /// RoleID and mapRoleField are independent: setting one never updates the other, so a
        /// loaded MapRole can disagree with RoleID.
        /// </summary>
        private int roleIDField;
        private Role mapRoleField;

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID
        {
            get { return this.userIDField; }
            set { this.userIDField = value; }
        }

        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName
        {
            get { return this.loginNameField; }
            set { this.loginNameField = value; }
        }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName
        {
            get { return this.realNameField; }
            set { this.realNameField = value; }
        }

        /// <summary>
        /// 密码（密文）
        /// </summary>
        public string PassWord
        {
            get { return this.passWordField; }
            set { this.passWordField = value; }
        }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email
        {
            get { return this.emailField; }
            set { this.emailField = value; }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string Telphone
        {
            get { return this.telphoneField; }
            set { this.telphoneField = value; }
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
        /// 状态：0停用
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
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
        /// 角色ID
        /// </summary>
        public int RoleID
        {
            get { return this.roleIDField; }
            set { this.roleIDField = value; }
        }

        /// <summary>
        /// 用户所属角色，登录时按RoleID读出
        /// </summary>
        public Role MapRole
        {
            get { return this.mapRoleField; }
            set { this.mapRoleField = value; }
        }

        IRole IUser.MapRole
        {
            get { return this.mapRoleField; }
            // The cast requires a Role: any other IRole implementation throws
            // InvalidCastException, while null passes and clears the role.
            set { this.mapRoleField = (Role)value; }
        }

        /// <summary>
        /// 是否系统管理员：所属角色为系统管理员角色
        /// </summary>
        public bool IsSysAdmin
        {
            // False when no role is attached; otherwise true only for a root role, whose
            // ParentNodeID is 0.
            get { return this.mapRoleField != null && this.mapRoleField.IsSysAdminRole; }
        }

        /// <summary>
        /// DataRow to User
        /// </summary>
        public static User ConvertDataRowToUser(DataRow row)
        {
            // Text columns may be NULL and are read as null; the other columns must hold values.
            User u = new User();
            // UserID, CreateTime, ModifyTime and RoleID use direct casts, which throw
            // InvalidCastException on DBNull or on a column of another type; a missing column
            // makes the indexer throw ArgumentException.
            u.UserID = (int)row["UserID"];
            u.LoginName = row["LoginName"] as string;
            u.RealName = row["RealName"] as string;
            u.PassWord = row["PassWord"] as string;
            u.Email = row["Email"] as string;
            u.Telphone = row["Telphone"] as string;
            u.Description = row["Description"] as string;
            // Status alone goes through Convert.ToInt32, so a column of another numeric type such
            // as a byte or a long still converts; DBNull throws InvalidCastException, and a long
            // beyond the Int32 range throws OverflowException.
            u.Status = Convert.ToInt32(row["Status"]);
            u.Creator = row["Creator"] as string;
            u.CreateTime = (DateTime)row["CreateTime"];
            u.Modifier = row["Modifier"] as string;
            u.ModifyTime = (DateTime)row["ModifyTime"];
            u.RoleID = (int)row["RoleID"];
            // The returned user has no MapRole, so IsSysAdmin reads false until a role is
            // assigned.
            return u;
        }

        public override string DefaultKeyName
        {
            // Matches the property KeyValue wraps.
            get { return "UserID"; }
        }

        public override object KeyValue
        {
            get { return UserID; }
            // value must be a boxed int; other types or null throw on the unbox.
            set { UserID = (int)value; }
        }

        /// <summary>
        /// Leaves every value at its default: 0 for the ints, null for the strings and MapRole,
        /// DateTime.MinValue for the dates.
        /// </summary>
        public User()
        {
        }
    }
}
