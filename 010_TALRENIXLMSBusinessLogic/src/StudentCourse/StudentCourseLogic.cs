/*
 * Answers student-course questions through one static SQL Server data-access object that all
 * instances share. The two-argument IsValidCourse fixes the selection status at 1 and delegates to
 * the three-argument form. The other methods pass their arguments to the data layer and return its
 * DataSet.
 */
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.StudentCourse;

namespace TALRENIX.LMS.BusinessLogic.StudentCourse
{
    /// <summary>
    /// 学生课程业务逻辑类
    /// </summary>
    public class StudentCourseLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentCourseDataAccess studentCourseDal = new StudentCourseDataAccess();

        /// <summary>
        /// 判断学生/课程是否合法，只要学生能打开这门课程，就是合法的
        /// </summary>
        /// <param name="strStudentCode">学号</param>
        /// <param name="iCourseID">课程编号</param>
        /// <param name="iStatusCode">选课状态</param>
        /// <returns>非0为合法</returns>
        public int IsValidCourse(string strStudentCode, int iCourseID, int iStatusCode)
        {
            // The result comes from the data layer as is. Any non-zero value means the student may
            // open the course, so test for != 0, not == 1.
            return studentCourseDal.IsValidCourse(strStudentCode, iCourseID, iStatusCode);
        }

        /// <summary>
        /// 判断学生是否在学这门课程（选课状态1）
        /// </summary>
        /// <param name="strStudentCode">学号</param>
        /// <param name="iCourseID">课程编号</param>
        public int IsValidCourse(string strStudentCode, int iCourseID)
        {
            // Status 1 is passed in, so IsValidCourse("S01", 42) is the same as
            // IsValidCourse("S01", 42, 1).
            return IsValidCourse(strStudentCode, iCourseID, 1);
        }

        /// <summary>
        /// 按学号和选课状态获取课程
        /// </summary>
        public DataSet GetCoursesByOpenStudentCodeAndStatusCode(Hashtable htSearch)
        {
            // The search Hashtable goes through unchanged; this class reads no keys from it.
            return studentCourseDal.GetCoursesByOpenStudentCodeAndStatusCode(htSearch);
        }

        /// <summary>
        /// 客户行为统计
        /// </summary>
        public DataSet GetStudentBehavior(int UserID, string StudentCode)
        {
            // Returns the behaviour statistics DataSet for the given UserID and StudentCode
            // straight from the data layer.
            return studentCourseDal.GetStudentBehavior(UserID, StudentCode);
        }
    }
}
