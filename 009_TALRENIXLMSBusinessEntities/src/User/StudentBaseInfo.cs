/*
 * Specializes UserInfo for students: it adds a student ID and card number, reports StudentID as
 * the user ID, and always reports the fixed StudentRoleCode as its role. The long constructor
 * first chains to the two-argument one for the student fields, then writes the inherited protected
 * fields directly.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.User
{
	/// <summary>
	/// StudentBaseInfo(学生)实例类。
	/// Version 1.0
	/// </summary>
	[Serializable()]
    public class StudentBaseInfo : UserInfo
    {
        #region defines
        public const string StudentRoleCode = "17"; //角色中，学生的编码
        #endregion
        #region  构造函数

        public StudentBaseInfo()
        {
        }

        public StudentBaseInfo(int studentID, string openStudentCardNo)
        {
            this.studentIDField = studentID;
            this.openStudentCardNoField = openStudentCardNo;
        }

        public StudentBaseInfo(
          int studentID,  string loginName,string userPassword,int isValid,
           UserTypeEnum userType,string realName,string mobilePhone,
           string email,string qQ,string openStudentCardNo
            )
            : this(studentID,openStudentCardNo)
        {
            // The base class's private user ID field is not set here, but UserID is overridden to
            // read StudentID, so it still returns the studentID argument.
            this.loginNameField = loginName;
            this.userPasswordField = userPassword;
            this.isValidField = isValid;
            this.userTypeField = userType;
            this.realNameField = realName;
            this.mobilePhoneField = mobilePhone;
            this.emailField = email;
            this.qQField = qQ;
        }
        #endregion 构造函数

        #region 属性设置
        /// <summary>
        /// Only the getter is overridden. Assigning UserID still runs the base setter and stores
        /// into the base field, yet reads keep returning StudentID.
        /// </summary>
        public override int UserID
        {
            get
            {
                return this.StudentID;
            }
        }

        /// <summary>
        /// 学生ID
        /// </summary>
        public int  StudentID
        {
            get { return this.studentIDField; }
            set { this.studentIDField = value; }
        }

        /// <summary>
        /// 开卡激活时学员身份证号码
        /// </summary>
        public string OpenStudentCardNo
        {
            get { return this.openStudentCardNoField; }
            set { this.openStudentCardNoField = value; }
        }

        /// <summary>
        /// 角色编码
        /// </summary>
        public override string  RoleCode
        {
            get
            {
                return StudentRoleCode;
            }
            // The value goes to the base field, but the getter above ignores that field, so
            // RoleCode reads as "17" whatever is assigned.
            set
            {
                base.RoleCode = value;
            }
        }

        #endregion 属性设置

        #region 私有变量
        private int studentIDField;
        private string openStudentCardNoField;
        #endregion

   
    } // end StudentBaseInfo 
}
