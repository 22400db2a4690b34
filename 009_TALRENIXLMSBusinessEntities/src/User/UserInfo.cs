/*
 * Holds a user account: ID, login name, password, validity flag, user type, contact details, sex
 * and role code, plus an IRole reference through IUser. The nine-argument constructor sets the
 * identity and contact fields; Sex, RoleCode and MapRole are not parameters and stay null until
 * assigned. UserID and RoleCode are virtual and most fields are protected, which StudentBaseInfo
 * uses to fill the fields and reinterpret the properties.
 */
using System;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessEntities.User
{
	/// <summary>
	/// UserInfo(用户表)实例类。
	/// Version 1.0
	/// </summary>
	[Serializable()]
    public class UserInfo : IUser
    {
        #region  构造函数

        public UserInfo()
        {
        }

        public UserInfo(
			int userID,string loginName,string userPassword,int isValid,
			UserTypeEnum userType,string realName,string mobilePhone,
			string email,string qQ
		)
		{
			this.m_userID=userID;
			this.loginNameField=loginName;
			this.userPasswordField=userPassword;
			this.isValidField=isValid;
			this.userTypeField=userType;
			this.realNameField=realName;
			this.mobilePhoneField=mobilePhone;
			this.emailField=email;
			this.qQField=qQ;
        }
		#endregion 构造函数

		#region 属性设置
        /// <summary>
        /// 用户ID。
        /// </summary>
        public virtual int UserID
        {
            // The getter reads the private m_userID. A subclass that overrides it, as
            // StudentBaseInfo does, may return a different value even after this setter runs.
            get { return this.m_userID; }
            set { this.m_userID = value; }
        }
		/// <summary>
		/// 用户安全ID。
		/// </summary>
		public string LoginName
		{
			get { return this.loginNameField; }
			set { this.loginNameField = value; }
		}
		/// <summary>
		/// 用户密码。
		/// </summary>
		public string UserPassword
		{
			get { return this.userPasswordField; }
			set { this.userPasswordField = value; }
		}
		/// <summary>
		/// 是否有效。
		/// </summary>
		public int IsValid
		{
			// IsValid is an int flag, not a bool, so values other than 0 and 1 are stored as
			// given.
			get { return this.isValidField; }
			set { this.isValidField = value; }
		}
		
		/// <summary>
		/// 用户类型：1：教师 2：学生 3：机构用户，4：非机构的普通注册用户。
		/// </summary>
		public UserTypeEnum UserType
		{
			get { return this.userTypeField; }
			set { this.userTypeField = value; }
		}
		/// <summary>
		/// 真实姓名。
		/// </summary>
		public string RealName
		{
			get { return this.realNameField; }
			set { this.realNameField = value; }
		}
		/// <summary>
		/// 手机号码。
		/// </summary>
		public string MobilePhone
		{
			get { return this.mobilePhoneField; }
			set { this.mobilePhoneField = value; }
		}
		/// <summary>
		/// 电子邮箱。
		/// </summary>
		public string Email
		{
			get { return this.emailField; }
			set { this.emailField = value; }
		}
		/// <summary>
		/// QQ。
		/// </summary>
		public string QQ
		{
			get { return this.qQField; }
			set { this.qQField = value; }
		}

        public string Sex
        {
            get { return this.sexField; }
            set { this.sexField = value; }
        }

        /// <summary>
        /// 角色编码
        /// </summary>
        public virtual string RoleCode
        {
            get { return this.roleCodeField; }
            set { this.roleCodeField = value; }
        }
		#endregion 属性设置

		#region 私有变量
        /// <summary>
        /// m_userID is private, unlike the protected fields below, so subclasses reach it only
        /// through the UserID property.
        /// </summary>
        private int m_userID;
		protected string loginNameField;
		protected string userPasswordField;
		protected int isValidField;
		protected UserTypeEnum userTypeField;
		protected string realNameField;
		protected string mobilePhoneField;
		protected string emailField;
		protected string qQField;
	    protected string sexField;
	    protected string roleCodeField;

        #endregion

        #region IUser Members


        public string PassWord
        {
            // PassWord is the IUser name for the same value and goes through UserPassword, so both
            // properties always read and write one stored string.
            get { return UserPassword; }
            set { UserPassword = value; }
        }

        /// <summary>
        /// MapRole is kept apart from RoleCode: setting one does not change the other.
        /// </summary>
        private TALRENIX.LMS.BusinessEntities.Security.IRole roleField;

        public TALRENIX.LMS.BusinessEntities.Security.IRole MapRole
        {
            get { return roleField; }
            set { roleField = value; }
        }

        #endregion
    } // end UserInfo 
}
