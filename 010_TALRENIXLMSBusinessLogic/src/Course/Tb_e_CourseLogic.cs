using System;
using System.Transactions;
using System.Web;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Caching;
using TALRENIX.LMS.BusinessLogic.Course.Exceptions;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Course;


namespace TALRENIX.LMS.BusinessLogic.Course
{
    using System.Data;
    using TALRENIX.LMS.BusinessEntities.Security;
    using TALRENIX.LMS.BusinessLogic.Security;
    using TALRENIX.LMS.DataAccess;
    using TALRENIX.LMS.DataAccess.SQLServer;
    /// <summary>
    /// 表Tb_e_Course管理器类
    /// </summary>
    public partial class Tb_e_CourseLogic
    {
        /// <summary>
        /// 缓存服务对象
        /// </summary>
        private static readonly ICache CacheHelper = BizCacheManager.GetInstance();

        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>       
        private static readonly tb_e_CourseDataAccess tb_e_CourseDal = new tb_e_CourseDataAccess();

        #region 特有方法
        #region GetCourseNameByCourseID(根据课程ID获取课程名称)
        /// <summary>
        /// 根据课程ID获取课程名称
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <returns></returns>
        public string GetCourseNameByCourseID(int courseID)
        {
            return GetById(courseID).CourseName;
        }
        #endregion

        #region GetById(单笔查询)
        /// <summary>
        /// 获取课程实体
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <returns></returns>
        public Tb_e_Course GetById(int courseID)
        {
            //获取实例
            Tb_e_Course course = CourseCache.GetCourse(courseID);
            if (course == null)
            {
                course = tb_e_CourseDal.GetById(courseID);
                //检查查询结果
                if (course == null)
                {
                    //如果查询结果为null则抛出异常
                    throw new Tb_e_CourseNotFoundException(courseID);
                }
                //添加缓存信息
                CourseCache.AddCourse(courseID, course);
            }

            //返回查询结果
            return course;
        }
        #endregion

        #region 根据研究院Code查询所有课程（课程维护页下载）
        /// <summary>
        /// 根据研究院Code查询所有课程（课程维护页下载）
        /// </summary>
        /// <param name="UniversityCode">研究院Code</param>
        /// <returns>课程信息</returns>
        public System.Data.DataTable GetAllByUniversity(string UniversityCode)
        {
            return tb_e_CourseDal.GetAllByUniversity(UniversityCode).Tables[0];
        }
        #endregion
        #region 根据课程ID获取学生人数
        /// <summary>
        /// 根据课程ID获取学生人数
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <returns>学生人数</returns>
        public int GetStudentCountByCourseId(int courseID)
        {
            string keys = string.Format("_StudentCount_{0}", courseID);
            //获取实例人数
            object studentCount = CacheHelper.GetCacheItem<object>(BizCacheItemEnum.Course, keys);
            if (studentCount == null)
            {
                studentCount = tb_e_CourseDal.GetStudentCountByCourseId(courseID);
                CacheHelper.AddCacheItem<object>(BizCacheItemEnum.Course, keys, studentCount);
            }

            //返回查询结果
            return (Int32)studentCount;
        }
        #endregion

        #region 根据课程ID查询评价分数
        /// <summary>
        /// 根据课程ID查询评价分数
        /// </summary>
        /// <param name="CourseIDs">课程ID</param>
        /// <returns>评价分数</returns>
        public string GetEvaluationScoreByCourseIDs(string CourseIDs)
        {
            return tb_e_CourseDal.GetEvaluationScoreByCourseIDs(CourseIDs);
        }

        #endregion

        #region 根据研究院和课程名称查询课程
        /// <summary>
        /// 根据研究院和课程名称查询课程
        /// </summary>
        /// <param name="UniversityCode">研究院编号</param>
        /// <param name="courseName">课程名称</param>
        /// <returns>课程</returns>
        public System.Data.DataTable GetListByUniversityAndName(string UniversityCode, string courseName)
        {
            return tb_e_CourseDal.GetListByUniversityAndName(UniversityCode, courseName).Tables[0];
        }
        #endregion

        #region 根据学生编号查询课程
        /// <summary>
        /// 根据学生编号查询课程
        /// </summary>
        /// <param name="StudentCode">学生编号</param>
        /// <returns>课程</returns>
        public System.Data.DataTable GetCourseGetList(string StudentCode)
        {
            return tb_e_CourseDal.GetCourseGetList(StudentCode);
        }
        #endregion
        #endregion
    }
}
