/*
 * Reads speciality lists from one shared static SQL Server data-access instance, either unfiltered
 * or narrowed by province, level and city class.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.Teacher;

namespace TALRENIX.LMS.BusinessLogic.TeacherQuery
{
    /// <summary>
    /// 培训专业状态业务逻辑类
    /// </summary>
    public class TrainingStateLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly TrainingStateDataAccess trainingStateDal = new TrainingStateDataAccess();

        /// <summary>
        /// 获取专业信息
        /// </summary>
        public DataTable getSpecialityDetailList()
        {
            return trainingStateDal.getSpecialityDetailList();
        }

        /// <summary>
        /// 根据省市层次获取专业信息
        /// </summary>
        public DataTable getSpecialityDetailList(string province, string levelName, string cityClassName)
        {
            // This overload calls the data layer's Lms variant rather than a same-named overload,
            // and it returns that table unchanged.
            return trainingStateDal.getSpecialityDetailListLms(province, levelName, cityClassName);
        }
    }
}
