/*
 * Provides university data through one shared static SQL Server data-access instance. A lookup of
 * one university by code goes through UniversityCache first and stores what the database returns.
 * It throws UniversityNotFoundException when the code is unknown, and GetNameByCode relies on that
 * path. The list and course queries bypass the cache. The two teacher queries return only the
 * first table of the DataSet the data layer produces.
 */
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.DataAccess.SQLServer.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching.Caching;
using TALRENIX.LMS.BusinessLogic.Teaching.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Teaching
{
    /// <summary>
    /// 学校管理业务逻辑类。
    /// </summary>
    /// <FileName>UniversityLogic.cs</FileName>
    public class UniversityLogic
    {
        #region static fields
        private static readonly UniversityDataAccess universityDal = new UniversityDataAccess();
        #endregion

        #region methods
        /// <summary>
        /// 获取全部学校资料
        /// </summary>
        /// <returns>学校列表</returns>
        public List<University> GetAllUniversitys()
        {
            // This always reads the database; unlike single lookups, the full list is not cached.
            return universityDal.GetAllUniversitys();
        }

        /// <summary>
        /// 根据学校编码获取学校信息，先查缓存。
        /// </summary>
        /// <param name="universityCode">学校编码</param>
        /// <returns>学校实体</returns>
        public University GetById(string universityCode)
        {
            University university = UniversityCache.GetUniversity(universityCode);

            if (university == null)
            {
                university = universityDal.GetById(universityCode);
                if (university == null)
                {
                    // A missing university is reported by an exception rather than null, so
                    // GetNameByCode never dereferences null; nothing is cached for the miss.
                    throw new UniversityNotFoundException(universityCode);
                }

                UniversityCache.AddUniversity(universityCode, university);
            }

            return university;
        }

        /// <summary>
        /// 根据学校编码获取学校名称
        /// </summary>
        /// <param name="universityCode">学校编码</param>
        /// <returns>学校名称</returns>
        public string GetNameByCode(string universityCode)
        {
            return GetById(universityCode).UniversityName;
        }

        /// <summary>
        /// 获取一个学校的所有课程
        /// </summary>
        /// <param name="universityCode">学校编码</param>
        public DataTable GetCoursesByUniversity(string universityCode)
        {
            // Course lists bypass the cache and come straight from the data layer.
            return universityDal.GetCoursesByUniversity(universityCode);
        }

        /// <summary>
        /// 获取教师所教课程所属的学校
        /// </summary>
        /// <param name="teacherID">教师编号</param>
        public DataTable getUniversitysByTeacherID(int teacherID)
        {
            // Only Tables[0] is returned, and the indexer throws if the DataSet has no tables.
            return universityDal.getUniversitysByTeacherID(teacherID).Tables[0];
        }

        /// <summary>
        /// 检查教师是否有该级别中心权限
        /// </summary>
        /// <param name="teacherID">教师编号</param>
        /// <param name="lcenterName">学习中心名称</param>
        public DataTable getTeacherLcenter(int teacherID, string lcenterName)
        {
            // Permission is not decided here; the first table goes back and the caller reads its
            // rows.
            return universityDal.getTeacherLcenter(teacherID, lcenterName).Tables[0];
        }
        #endregion
    }
}
