/*
 * Business layer for courseware extension info. Writes go to the SQL Server data access object,
 * and a business log entry records the operation once that call returns. The read passes straight
 * through without logging.
 */
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// 表:Rs_e_CoursewareExpandInfo业务逻辑类
    /// </summary>
    public class Rs_e_CoursewareExpandInfoLogic
    {
        #region 成员变量

        /// <summary>
        /// One data access instance shared by every Rs_e_CoursewareExpandInfoLogic object through
        /// this static field.
        /// </summary>
        private static readonly Rs_e_CoursewareExpandInfoDataAccess rs_e_CoursewareExpandInfoDal = new Rs_e_CoursewareExpandInfoDataAccess();

        #endregion

        #region 写操作

        /// <summary>
        /// 添加课件扩展信息
        /// </summary>
        /// <param name="rs_e_CoursewareExpandInfo">课件扩展信息</param>
        public void Add(Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo)
        {
            rs_e_CoursewareExpandInfoDal.Add(rs_e_CoursewareExpandInfo);
            // Logged only after the insert returns; if the data access call throws, the exception
            // propagates and no log is written.
            Rs_e_CoursewareExpandInfoLog.WriteLog(rs_e_CoursewareExpandInfo, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 保存课件扩展信息
        /// </summary>
        /// <param name="rs_e_CoursewareExpandInfo">课件扩展信息</param>
        public void Save(Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo)
        {
            rs_e_CoursewareExpandInfoDal.Save(rs_e_CoursewareExpandInfo);
            // Same order as Add, but recording the Save operation, so the log entry is
            // distinguished from an Add.
            Rs_e_CoursewareExpandInfoLog.WriteLog(rs_e_CoursewareExpandInfo, BaseOperationEnum.Save);
        }

        #endregion

        #region 读操作

        /// <summary>
        /// 根据课件ID获取课件的扩展信息，没有时为空对象
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <returns>课件扩展信息</returns>
        public Rs_e_CoursewareExpandInfo GetByCoursewareId(int coursewareID)
        {
            return rs_e_CoursewareExpandInfoDal.GetByCoursewareId(coursewareID);
        }

        #endregion
    }
}
