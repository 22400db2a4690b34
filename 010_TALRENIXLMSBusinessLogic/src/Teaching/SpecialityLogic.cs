/*
 * Serves speciality records to other modules through SpecialityCache. GetById tries the cache
 * first, falls back to the static SpecialityDataAccess on a miss, throws
 * SpecialityNotFoundException when the database has no row, and caches what it finds. GetNameById
 * builds on GetById, while GetByUniversity and GetClassName query the database directly without
 * caching.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.DataAccess.SQLServer.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching.Caching;
using TALRENIX.LMS.BusinessLogic.Teaching.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Teaching
{
    /// <summary>
    /// 专业管理业务逻辑类。
    /// </summary>
    /// <FileName>SpecialityLogic.cs</FileName>
    public class SpecialityLogic
    {
        #region static fields
        private static readonly SpecialityDataAccess specialityDal = new SpecialityDataAccess();
        #endregion
        
        #region methods
        /// <summary>
        /// 根据专业编号为其它模块提供服务。
        /// </summary>
        /// <param name="specialityID">专业编号</param>
        /// <returns>专业信息实体。</returns>
        public Speciality GetById(int specialityID)
        {
            // A null from the cache means a miss; only a non-null entity counts as cached.
            Speciality speciality = SpecialityCache.GetSpeciality(specialityID);

            if (speciality == null)
            {
                speciality = specialityDal.GetById(specialityID);
                if (speciality == null)
                {
                    // Callers get this typed exception instead of null, so GetNameById and other
                    // users need no null check.
                    throw new SpecialityNotFoundException(specialityID);
                }

                // Only found specialities are cached, so an unknown id reaches the database each
                // time it is requested.
                SpecialityCache.AddSpeciality(specialityID, speciality);
            }

            return speciality;
        }

        /// <summary>
        /// 根据高中代码获取专业列表
        /// </summary>
        /// <param name="universityCode"></param>
        /// <returns></returns>
        public List<Speciality> GetByUniversity(string universityCode)
        {
            return specialityDal.GetByUniversity(universityCode);
        }

        /// <summary>
        /// 根据专业编号获取专业名称。
        /// </summary>
        /// <param name="specialityID">专业编号</param>
        /// <returns>专业名称。</returns>
        public string GetNameById(int specialityID)
        {
            // Relies on GetById, so an unknown id throws SpecialityNotFoundException here rather
            // than returning null or an empty name.
            Speciality speciality = GetById(specialityID);
            return speciality.SpecialityName;
        }

        /// <summary>
        /// 根据专业编号获取其所在学区的名称。
        /// </summary>
        /// <param name="specialityID">专业编号</param>
        /// <returns>专业所属学区名称。</returns>
        public string GetClassName(int specialityID)
        {
            string className="";

            // With no rows the result stays an empty string. Otherwise the class-info query runs a
            // second time and the first column of its first row is returned as text.
            if (specialityDal.GetClassInfo(specialityID).Rows.Count > 0)
            {
                className = specialityDal.GetClassInfo(specialityID).Rows[0][0].ToString();
            }

            return className;
        }
        #endregion
    }
}
