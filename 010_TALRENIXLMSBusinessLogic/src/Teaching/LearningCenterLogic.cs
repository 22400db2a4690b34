/*
 * Looks up learning centers by code through a read-through cache. GetById checks
 * LearningCenterCache first, loads from LearningCenterDataAccess on a miss and stores what it
 * finds. When neither the cache nor the database has the code, it throws
 * LearningCenterNotFoundException. GetNameById builds on GetById, and the remaining methods pass
 * search and list queries straight to the data layer.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Teaching;
using Open.Foundation.Utils;
using TALRENIX.LMS.DataAccess.SQLServer.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching.Caching;
using TALRENIX.LMS.BusinessLogic.Teaching.Exceptions;

using System.Data;

namespace TALRENIX.LMS.BusinessLogic.Teaching
{
	public class LearningCenterLogic
	{
		static readonly LearningCenterDataAccess learningCenterDal = new LearningCenterDataAccess();
		
		public LearningCenter GetById(string code)
		{
			LearningCenter learningCenter = LearningCenterCache.GetLearningCenter(code);
			if (learningCenter == null)
            {
                learningCenter = learningCenterDal.GetById(code);
                // A missing code is never cached, so each lookup of an unknown code goes to the
                // database again and throws again.
                if (learningCenter == null)
                {
                    throw new LearningCenterNotFoundException(code);
                }
                // Only a successful database load is added to the cache.
                LearningCenterCache.AddLearningCenter(code, learningCenter);
            }

			return learningCenter;
		}

        public string GetNameById(string code)
		{
            // Goes through the cache path of GetById, so an unknown code throws
            // LearningCenterNotFoundException instead of returning null.
            LearningCenter learningCenter = GetById(code);
            return learningCenter.LearningCenterName;
		}
        /// <summary>
        /// 获取按学习中心名称输入框后的学习中心列表
        /// </summary>
        /// <param name="key">查询键</param>
        /// <returns></returns>
        public DataTable GetLCenterListByKey(string UniversityCode,string key)
        {
            // Only the first table of the returned DataSet is used. A DataSet with no tables makes
            // this indexer throw.
            return learningCenterDal.GetLCenterListByKey(UniversityCode, key).Tables[0];
        }

        /// <summary>
        ///  检索学习中心Centerinfo
        /// </summary>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        public List<LearningCenter> SearchLearningCenterByKey(string searchKey)
        {
            return learningCenterDal.SearchLearningCenterByKey(searchKey);
        }

        /// <summary>
        /// 获取课程下所有学习中心名称列表
        /// </summary>
        /// <param name="LcenterName"></param>
        /// <param name="CourseID"></param>
        /// <param name="TeacherID"></param>
        /// <returns></returns>
        public DataSet GetLCenterListByName(string LcenterName, int CourseID, int TeacherID)
        {
            // Returns the whole DataSet, unlike GetLCenterListByKey, which unwraps the first
            // table.
            return learningCenterDal.GetLCenterListByName(LcenterName, CourseID, TeacherID);
        }
       
    }
}
