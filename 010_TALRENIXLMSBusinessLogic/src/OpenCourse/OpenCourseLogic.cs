/*
 * Serves open-course lookups as a thin pass-through. Each method forwards its arguments unchanged
 * to one static OpenCourseDataAccess shared by all instances and returns that call's DataTable or
 * string as it is. Nothing is validated or cached here, so null or empty codes reach the data
 * access layer directly.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.OpenCourse;

namespace TALRENIX.LMS.BusinessLogic.OpenCourse
{
    /// <summary>
    /// 公开课业务逻辑类
    /// </summary>
    public class OpenCourseLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly OpenCourseDataAccess openCourseDal = new OpenCourseDataAccess();

        /// <summary>
        /// 子类课程分类
        /// </summary>
        public DataTable GetOpenCourseClassList(int iClassType, string sLCENTERCODE)
        {
            // Both filters go through unchanged, and the data access layer decides the result
            // table's columns.
            return openCourseDal.GetOpenCourseClassList(iClassType, sLCENTERCODE);
        }

        /// <summary>
        /// 根据栏目编号查询课程分类
        /// </summary>
        public DataTable GetOpenCourseClassListByColumn(string ColumnCode)
        {
            return openCourseDal.GetOpenCourseClassListByColumn(ColumnCode);
        }

        /// <summary>
        /// 根据栏目编号获取栏目名称
        /// </summary>
        public string getColumnName(string ColumnCode)
        {
            // Returns the string exactly as the data access call gives it; no fallback is applied
            // for an unknown column code.
            return openCourseDal.getColumnName(ColumnCode);
        }

        /// <summary>
        /// 根据课程分类编号获取该分类下的所有公开课程
        /// </summary>
        public DataTable GetOpenCourseListByOpenCourseClassCode(string CourseClassCode)
        {
            return openCourseDal.GetOpenCourseListByOpenCourseClassCode(CourseClassCode);
        }
    }
}
