/*
 * Carries a user's profile as a serializable bag of values: account fields (login name, real name,
 * signature, a server connection code and a student card number) and personal fields such as
 * avatar, sex, birth date, contact details and secrecy settings. Nothing here validates or
 * converts, and every property reads or writes its backing field directly. The long constructor
 * fills only the personal fields, so the account fields must be set through their properties after
 * construction.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
   
    /// <summary>
    ///用户信息
    ///相当于T_Home_UserInfos表信息和T_Plat_UserInfo表信息的结合。
    /// </summary>
    [Serializable]
    public  class UserInfo
    {
        #region 字段

        /// <summary>
        /// 登录名
        /// </summary>
        protected string loginNameField;

        /// <summary>
        /// 用户真实姓名
        /// </summary>
        protected string realNameField;

        /// <summary>
        /// 签名
        /// </summary>
        private string signatureField;

        /// <summary>
        /// 生成服务器连接唯一编码
        /// </summary>
        protected string serverPass;

        /// <summary>
        /// 学生卡号
        /// </summary>
        protected string OpenStudentCardNoField;

        /// <summary>
        /// Backing fields for the personal profile; these and the account fields above are the
        /// whole state, and unlike most of the account fields, which are protected, these are
        /// private, so a derived class reaches them only through the properties.
        /// </summary>
        private int userIDField;
        private string avatarField;
        private string nickNameField;
        /// <summary>
        /// Sex, blood type and marriage are nullable bytes, so "not given" (null) is distinct from
        /// the code 0, which Sex and Marriage use for a real value.
        /// </summary>
        private Nullable<byte> sexField;
        private Nullable<byte> bloodTypeField;
        /// <summary>
        /// Not nullable: the default constructor leaves it at DateTime.MinValue, so an unset birth
        /// date cannot be told apart from that value.
        /// </summary>
        private DateTime birthDateField;
        private string locationField;
        private Nullable<byte> marriageField;
        /// <summary>
        /// Stored as a string even though the property's comment lists numeric codes 0 to 5; no
        /// conversion or range check happens here.
        /// </summary>
        private string degreeField;
        private string professionField;
        private string homepageField;
        private string emailField;
        private string mSNField;
        private string qQField;
        private string mobileField;
        private string telephoneField;
        private string addressField;
        private string postCodeField;
        private string introductionField;
        /// <summary>
        /// Held as an opaque string; nothing in this class interprets its format.
        /// </summary>
        private string secrecyField; 
        #endregion
        #region 属性

        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName
        {
            get { return this.loginNameField; }
            set { this.loginNameField = value; }
        }

        /// <summary>
        /// 用户真实姓名
        /// </summary>
        public string RealName
        {
            get { return this.realNameField; }
            set { this.realNameField = value; }
        }

        /// <summary>
        /// 签名
        /// </summary>
        public  string Signature
        {
            get { return this.signatureField; }
            set { signatureField = value; }
        }

        /// <summary>
        /// 生成服务器连接唯一编码
        /// </summary>
        public  string ServerPass
        {
            // The property only stores and returns the string; nothing in this class generates or
            // checks it.
            get { return this.serverPass; }
            set { serverPass = value; }
        }

        /// <summary>
        /// 学生卡号
        /// </summary>
        public  string OpenStudentCardNo
        {
            get { return this.OpenStudentCardNoField; }
            set { OpenStudentCardNoField = value; }
        }
        #endregion


        /// <summary>
        /// Leaves UserID at 0, BirthDate at DateTime.MinValue and every string and nullable field
        /// null, so values are expected to be assigned one by one through the properties.
        /// </summary>
        public UserInfo(){}

        /// <summary>
        /// 使用指定的参数初始化<see cref="UserInfo"/>类的新实例。
        /// </summary>
        public UserInfo(int userID, 
            string avatar, 
            string nickName, 
            Nullable<byte> sex,
            Nullable<byte> bloodType,
            DateTime birthDate,
            string location,
            Nullable<byte> marriage,
            string degree,
            string profession,
            string homepage, 
            string email, 
            string mSN, 
            string qQ, 
            string mobile, 
            string telephone, 
            string address, 
            string postCode, 
            string introduction, 
            string secrecy)
        {
            // Assigns the twenty arguments to their fields in parameter order; LoginName,
            // RealName, Signature, ServerPass and OpenStudentCardNo are not parameters and stay
            // null.
            this.userIDField = userID;
            this.avatarField = avatar;
            this.nickNameField = nickName;
            this.sexField = sex;
            this.bloodTypeField = bloodType;
            this.birthDateField = birthDate;
            this.locationField = location;
            this.marriageField = marriage;
            this.degreeField = degree;
            this.professionField = profession;
            this.homepageField = homepage;
            this.emailField = email;
            this.mSNField = mSN;
            this.qQField = qQ;
            this.mobileField = mobile;
            this.telephoneField = telephone;
            this.addressField = address;
            this.postCodeField = postCode;
            this.introductionField = introduction;
            this.secrecyField = secrecy;
        }

        /// <summary>
        /// 获取或设置编号
        /// </summary>
		public int UserID
		{
            get { return this.userIDField; }
            set { this.userIDField = value; }
		}

		/// <summary>
		/// 获取或设置头像
		/// </summary>
		public string Avatar
		{
            get { return this.avatarField; }
            set { this.avatarField = value; }
		}

		/// <summary>
		/// 获取或设置昵称,是用户所取的、用于表示自己的名称
		/// </summary>
		public string NickName
		{
            get { return this.nickNameField; }
            set { this.nickNameField = value; }
		}

		/// <summary>
		/// 获取或设置性别
		/// 1:男性，
		/// 0：女性
		/// </summary>
		public  Nullable<byte> Sex
		{
            // The setter accepts any byte, not only the documented 1 and 0; a value such as 2 is
            // stored unchanged.
            get { return this.sexField; }
            set { this.sexField = value; }
		}

		/// <summary>
		/// 获取或设置血型
		/// 1：A型；
		/// 2：B型；
		/// 3：O型；
		/// 4：AB型
		/// </summary>
		public Nullable<byte> BloodType
		{
            get { return this.bloodTypeField; }
            set { this.bloodTypeField = value; }
		}

		/// <summary>
		/// 获取或设置生日
		/// </summary>
		public  DateTime BirthDate
		{
            get { return this.birthDateField; }
            set { this.birthDateField = value; }
		}

		/// <summary>
		/// 获取或设置个人主页Location
		/// </summary>
		public string Location
		{
            get { return this.locationField; }
            set { this.locationField = value; }
		}

		/// <summary>
		/// 获取或设置婚姻状况
		/// 0：单身/独身；
		/// 1：恋爱中/拍拖中；
		/// 2：已婚/同居；
		/// 3：离婚；
		/// 4：丧偶
		/// </summary>
		public Nullable<byte> Marriage
		{
            get { return this.marriageField; }
            set { this.marriageField = value; }
		}

		/// <summary>
		/// 获取或设置学位
		/// 0：初中及以下；
		/// 1：高中/中专/技校；
		/// 2：大学专科；
		/// 3：大学本科；
		/// 4：碩士；
		/// 5：博士
		/// </summary>
		public string Degree
		{
            get { return this.degreeField; }
            set { this.degreeField = value; }
		}

		/// <summary>
		/// 获取或设置职业
		/// </summary>
		public string Profession
		{
            get { return this.professionField; }
            set { this.professionField = value; }
		}

		/// <summary>
		/// 获取或设置个人视频链接/ 个人主页, 个人主页Homepage
		/// </summary>
		public  string Homepage
		{
            get { return this.homepageField; }
            set { this.homepageField = value; }
		}

		/// <summary>
		/// 获取或设置Email
		/// </summary>
		public  string Email
		{
            get { return this.emailField; }
            set { this.emailField = value; }
		}

		/// <summary>
		/// 获取或设置上课用MSN
		/// </summary>
		public string MSN
		{
            get { return this.mSNField; }
            set { this.mSNField = value; }
		}

		/// <summary>
		/// 获取或设置QQ
		/// </summary>
		public string QQ
		{
            get { return this.qQField; }
            set { this.qQField = value; }
		}

		/// <summary>
		/// 获取或设置手机
		/// </summary>
		public  string Mobile
		{
            get { return this.mobileField; }
            set { this.mobileField = value; }
		}

		/// <summary>
		/// 获取或设置固定电话
		/// </summary>
		public string Telephone
		{
            get { return this.telephoneField; }
            set { this.telephoneField = value; }
		}

		/// <summary>
		/// 获取或设置邮寄信件,地址
		/// </summary>
		public  string Address
		{
            get { return this.addressField; }
            set { this.addressField = value; }
		}

		/// <summary>
		/// 获取或设置邮编
		/// </summary>
		public  string PostCode
		{
            get { return this.postCodeField; }
            set { this.postCodeField = value; }
		}

		/// <summary>
		/// 获取或设置自我介绍
		/// </summary>
		public string Introduction
		{
            get { return this.introductionField; }
            set { this.introductionField = value; }
		}

		/// <summary>
		/// 获取或设置保密设置
		/// </summary>
		public string Secrecy
		{
            get { return this.secrecyField; }
            set { this.secrecyField = value; }
		}
	}
}
