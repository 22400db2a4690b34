/*
 * Specialises UserInfo for teachers by folding the inherited identity members onto
 * teacher-specific storage. UserID and RoleCode are overridden to read and write TeacherID and
 * UserRoleCode, so each pair shares one backing field.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.User
{
	/// <summary>
	/// TeacherBaseInfo(教师)实例类。
	/// </summary>
	[Serializable()]
    public class TeacherBaseInfo : UserInfo
    {
        #region 属性设置
        /// <summary>
        /// 用户ID即教师ID（数据访问把UserID列填入TeacherID）。
        /// </summary>
        public override int UserID
        {
            // Setting UserID to 15 makes TeacherID read 15 as well, and the reverse.
            get { return this.TeacherID; }
            set { this.TeacherID = value; }
        }

        /// <summary>
        /// 教师ID
        /// </summary>
        public int TeacherID
        {
            get { return this.teacherIDField; }
            set { this.teacherIDField = value; }
        }

        /// <summary>
        /// 教师角色编码（见TeacherRoleEnum）
        /// </summary>
        public string UserRoleCode
        {
            get { return this.userRoleCodeField; }
            set { this.userRoleCodeField = value; }
        }

        /// <summary>
        /// 角色编码：教师的角色编码即UserRoleCode
        /// </summary>
        public override string RoleCode
        {
            // Writing RoleCode overwrites UserRoleCode, since both go to the same field.
            get { return this.UserRoleCode; }
            set { this.UserRoleCode = value; }
        }
        #endregion 属性设置

        #region 私有变量
        private int teacherIDField;
        private string userRoleCodeField;
        #endregion
    } // end TeacherBaseInfo
}
