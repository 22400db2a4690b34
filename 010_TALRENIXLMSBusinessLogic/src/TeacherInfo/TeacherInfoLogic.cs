/*
 * Reads and updates a teacher's personal and contact details by forwarding to a new
 * TeacherInfoDataAccess on each call.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.TeacherInfo;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.TeacherInfo
{
    /// <summary>
    /// 教师个人信息
    /// </summary>
    public class TeacherInfoLogic
    {
        /// <summary>
        /// 获取教师个人信息
        /// </summary>
        /// <param name="teacherid"></param>
        /// <returns></returns>
        public DataTable GetStudentBasicInfo(string teacherid)
        {
            TeacherInfoDataAccess teacherDataAccess = new TeacherInfoDataAccess();
            // The query run is GetTeacherInfo keyed by teacherid, and its table is returned as the
            // data layer builds it.
            return teacherDataAccess.GetTeacherInfo(teacherid);
        }

        /// <summary>
        /// 修改联系方式
        /// </summary>
        /// <param name="mOfficePhone">办公电话</param>
        /// <param name="mHomePhone">住宅电话</param>
        /// <param name="mMobilePhone">移动电话</param>
        /// <param name="mEmail">email</param>
        /// <param name="mCompany">工作单位</param>
        /// <param name="mHomeAddress">家庭住址</param>
        /// <param name="mPostCode">邮编</param>
        /// <param name="mTeacherID">教师编号</param>
        public void UpdateTeacherInfo(string mOfficePhone, string mHomePhone, string mMobilePhone,
                                       string mEmail, string mCompany, string mHomeAddress,
                                       string mPostCode, string mTeacherID)
        {
            

            TeacherInfoDataAccess TchInfo = new TeacherInfoDataAccess();
            // All eight arguments are strings passed by position, so swapping two compiles without
            // error and writes values into the wrong fields; mTeacherID comes last.
            TchInfo.UpdateTeacherInfo(mOfficePhone, mHomePhone, mMobilePhone, mEmail, mCompany, mHomeAddress, mPostCode, mTeacherID);
        }
    }
}
