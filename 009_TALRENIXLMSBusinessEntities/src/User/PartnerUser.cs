/*
 * Holds a partner user's cooperator code, cooperator name, login name and password as a
 * serializable record. It is filled either by the full constructor or through the property
 * setters.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.User
{
    [Serializable]
    public class PartnerUser
    {
        //构造函数：默认构造函数
        public PartnerUser()
        { }
        //构造函数：完全构造函数
        public PartnerUser(string cooperatorCode, string cooperatorName, string loginName, string password)
        {
            this.cooperatorCodeField = cooperatorCode;
            this.cooperatorNameField = cooperatorName;
            this.loginNameField = loginName;
            // The password string is stored exactly as passed, with no transformation.
            this.passwordField = password; 
        }

        //联合体编码
        protected string cooperatorCodeField;
        /// <summary>
        /// The backing fields are protected, so derived classes can read or write them directly
        /// without going through these properties.
        /// </summary>
        public string CooperatorCode
        {
            get { return this.cooperatorCodeField; }
            set { this.cooperatorCodeField = value; }
        }
        //联合体名称
        protected string cooperatorNameField;
        public string CooperatorName
        {
            get { return this.cooperatorNameField; }
            set { this.cooperatorNameField = value; }
        }
        //登陆名
        protected string loginNameField;
        public string LoginName
        {
            get { return this.loginNameField; }
            set { this.loginNameField = value; }
        }
        //密码
        protected string passwordField;
        public string Password
        {
            get { return this.passwordField; }
            set { this.passwordField = value; }
        }
    }
}
