/*
 * Read-only queries for teacher courses and their students. Each method creates its own
 * TeacherCourseDataAccess, makes one call, and for DataSet results returns only the first table.
 * No state is kept between calls, so methods can be called in any order. Zero or empty-string
 * arguments are passed through unchanged, and their meaning rests with the data layer.
 */
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer;
using System.Transactions;


namespace TALRENIX.LMS.BusinessLogic.TeacherCourse
{
    /// <summary>
    /// Holds no fields; every method builds a new data-access object per call instead of sharing a
    /// static one.
    /// </summary>
    public class TeacherCourseLogic
    {
        public DataTable getCourseListByArticle(int iTeacherID, int iArticleID, string strUniversityCode, string strCourseName) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Tables[0] takes the first result table; if the DataSet comes back with no tables,
            // this throws IndexOutOfRangeException.
            return objDAL.GetCourseListByArticle(iTeacherID, iArticleID, strUniversityCode, strCourseName).Tables[0];
        }

        public DataTable getCourseListByInquiry(int iTeacherID, string strUniversityCode, string strCourseName) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            return objDAL.GetCourseListByInquiry(iTeacherID, strUniversityCode, strCourseName).Tables[0];
        }


        /// <summary>
        /// 获得该老师所教课程的列表
        /// </summary>
        /// <param name="iTeacherID">为0，默认为所有课程</param>
        public DataTable getCourseListByTeacherID(int iTeacherID) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Same query as the two-argument overload with iTop fixed at 0.
            return objDAL.GetCourseListByTeacherID(iTeacherID, 0).Tables[0];
        }

        /// <summary>
        /// 获得该老师所教课程的列表
        /// </summary>
        /// <param name="iTeacherID">为0，默认为所有课程</param>
        public DataTable getCourseListByTeacherID(int iTeacherID, int iTop) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            return objDAL.GetCourseListByTeacherID(iTeacherID, iTop).Tables[0];
        }

        /// <summary>
        /// 根据大学代码获取该老师所教课程的列表
        /// </summary>
        public DataTable GetCourseListByUniversityAndTeacherID(int iTeacherID, string strUniversityCode)
        {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Filters by both teacher and university code; as with the other methods, only the
            // first result table is returned.
            return objDAL.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode).Tables[0];
        }

        /// <summary>
        /// 下拉框用，该老师所教课程的列表
        /// </summary>
        public Dictionary<int, string> getDropdownCourseListByTeacherID(int iTeacherID)
        {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Returns the dictionary from the data layer as is; unlike the other list methods, the
            // result is not a DataTable.
            return objDAL.GetDropdownCourseListByTeacherID(iTeacherID);
        }

        /// <summary>
        /// 选择该课程的学生列表
        /// </summary>
        /// <param name="iCourseID">为0，默认为所有课程</param>
        /// <param name="strLoginName">为empty，默认为所有学生</param>
        public DataTable getStudentListByCourseID(int iCourseID, string strLoginName,string strRealName) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            return objDAL.GetStudentListByCourseID(iCourseID, strLoginName, strRealName).Tables[0];
        }
      

        /// <summary>
        /// 选择该课程的学生列表
        /// </summary>
        /// <param name="iCourseID">为0，默认为所有课程</param>
        /// <param name="strLoginName">为empty，默认为所有学生</param>
        public DataTable GetStudentListByCourseID_GP(int iCourseID, string strLoginName, string strRealName, int teacherID) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Adds teacherID to the filters used by getStudentListByCourseID; how it is applied is
            // decided by the data layer.
            return objDAL.GetStudentListByCourseID_GP(iCourseID, strLoginName, strRealName, teacherID).Tables[0];
        }

        public DataTable GetStudentByOpenStudentCardNo(string strOpenStudentCardNo) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Looks students up by card number and returns the first table, which may hold zero,
            // one or more rows.
            return objDAL.GetStudentByOpenStudentCardNo(strOpenStudentCardNo).Tables[0];
        }

        /// <summary>
        /// 验证当前课程是否合法
        /// </summary>
        public int IsValidCourse(int iTeacherID, int iCourseID) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Returns the data layer's integer unchanged; this method does not interpret it.
            return objDAL.IsValidCourse(iTeacherID, iCourseID);
        }

        /// <summary>
        /// 获得当前课程的子课程个数
        /// </summary>
        public int GetSlaveCourseCount(int iCourseID) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            return objDAL.GetSlaveCourseCount(iCourseID);
        }

        /// <summary>
        /// 获得某门课程详细信息
        /// </summary>
        public DataTable GetCourseDetail(int iCourseID) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            return objDAL.GetCourseDetail(iCourseID).Tables[0];
        }

        /// <summary>
        /// 获得某门课程的子课程详细信息
        /// </summary>
        public DataTable GetSlaveCourseDetail(int iCourseID) {
            TeacherCourseDataAccess objDAL = new TeacherCourseDataAccess();
            // Like GetCourseDetail but for the course's sub-courses; GetSlaveCourseCount returns
            // just their count.
            return objDAL.GetSlaveCourseDetail(iCourseID).Tables[0];
        }
    }
}
