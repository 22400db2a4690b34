/*
 * Forwards VCC course lookups by user ID to the Oracle data access layer and returns its DataTable
 * unchanged.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.Course.VCCResource;

namespace TALRENIX.LMS.BusinessLogic.Course.VCCResource
{
    /// <summary>
    /// VCC课程业务逻辑类
    /// </summary>
    public class CourseLogic
    {
        /// <summary>
        /// One data access instance shared by all CourseLogic objects.
        /// </summary>
        private static readonly CourseDataAccess courseDal = new CourseDataAccess();

        /// <summary>
        /// 通过用户ID获得VCC课程列表
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>VCC课程列表</returns>
        public DataTable GetVCCCourseByUserID(int userID)
        {
            return courseDal.GetVCCCourseByUserID(userID);
        }
    }
}
