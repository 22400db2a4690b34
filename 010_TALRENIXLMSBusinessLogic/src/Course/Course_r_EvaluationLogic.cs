/*
 * Course evaluation business logic that forwards records, paged queries, statistics and audits to
 * one shared data-access object, adding input checks and one cached lookup. Scores arrive as
 * integers and are stored as item codes. Comma-separated ID lists are parsed or checked before
 * they reach the data layer. The one-argument average-statistics overload puts a cache in front of
 * the two-argument overload, so callers that want the cache must use the one-argument form.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.Course;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Course
{
    /// <summary>
    /// 课程评价表
    /// </summary>
    public class Course_r_EvaluationLogic
    {
        /// <summary>
        /// Static, so the cache instance and the data-access object below are shared by every
        /// instance of this class.
        /// </summary>
        private static readonly ICache CacheHelper = BizCacheManager.GetInstance();
        private static readonly Course_r_EvaluationDataAccess course_r_EvaluationDal = new Course_r_EvaluationDataAccess();
        private int totalRecords;

        /// <summary>
        /// 添加课程评价
        /// </summary>
        /// <param name="course_r_Evaluation"></param>
        public void Add(Course_r_Evaluation course_r_Evaluation)
        {
            course_r_EvaluationDal.Add(course_r_Evaluation);
        }

        /// <summary>
        /// 添加课程评价
        /// </summary>
        public void Add(int UserID,int CourseID,int Score)
        {
            // Builds the entity from the arguments and stamps CreateTime with the server's local
            // time at the moment of the call.
            Course_r_Evaluation newEvaluation=new Course_r_Evaluation();
            newEvaluation.UserID = UserID;
            newEvaluation.CourseID = CourseID;
            newEvaluation.CreateTime = System.DateTime.Now;
            // Only scores 1 to 5 are accepted, each stored as its digit string; for example, Score
            // 4 gives EvaluationItemCode "4". A score of 0, 6 or any negative value throws before
            // anything is written.
            switch (Score)
            {
                case 1:
                    newEvaluation.EvaluationItemCode = "1";
                    break;
                case 2:
                    newEvaluation.EvaluationItemCode = "2";
                    break;
                case 3:
                    newEvaluation.EvaluationItemCode = "3";
                    break;
                case 4:
                    newEvaluation.EvaluationItemCode = "4";
                    break;
                case 5:
                    newEvaluation.EvaluationItemCode = "5";
                    break;
                default:
                    throw new Exception("无效的课程评分！");
            }
            course_r_EvaluationDal.Add(newEvaluation);
        }
        /// <summary>
        /// 获取课程评价（分页）
        /// </summary>
        public DataTable GetPagedListByCourse(int startRowIndex, int maximumRows, string sortExpression, int courseId, int userLoged, int status, out int totalRecords)
        {
            return course_r_EvaluationDal.GetPagedListByCourse(startRowIndex, maximumRows, sortExpression, courseId, userLoged, status, out totalRecords);
        }
        /// <summary>
        /// 取得总数量
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return totalRecords;
        }

        /// <summary>
        /// 课程评价统计
        /// </summary>
        /// <param name="courseId"></param>
        /// <returns></returns>
        public DataTable StatisticByCourse(int courseId, int userLoged)
        {
            return course_r_EvaluationDal.StatisticByCourse(courseId, userLoged);
        }

        /// <summary>
        /// 平均分评价统计
        /// </summary>
        /// <param name="courseId"></param>
        /// <returns></returns>
        public DataTable AverageStatByCourse(int courseId, int userLoged)
        {
            return course_r_EvaluationDal.AverageStatByCourse(courseId, userLoged);
        }

        /// <summary>
        /// 平均分评价统计
        /// </summary>
        public DataTable AverageStatByCourse(int courseID)
        {
            // There is one cache entry per course; for example, courseID 42 gives the key
            // "_AverageStatEvaluation_42" in the Course cache area.
            var cacheKey = string.Format("_AverageStatEvaluation_{0}", courseID);

            var dt = CacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.Course, cacheKey);
            // On a cache miss the result is queried with userLoged fixed at 2 and then stored.
            // Later calls for the same course return the cached table until the cache drops it.
            if (dt == null)
            {
                dt = AverageStatByCourse(courseID, 2);
                CacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.Course, cacheKey, dt);
            }
            return dt;
        }

        /// <summary>
        /// 课程评价审核
        /// </summary>
        /// <returns></returns>
        public void AuditEvaluation(string evaluationIDS, int status, int author, DateTime authortime)
        {
            // Each comma-separated piece is parsed and audited in its own call, so "3,7" audits 3
            // and then 7. A non-numeric or empty piece, such as one from "3,,7" or a trailing
            // comma, makes Int32.Parse throw after the earlier IDs have already been audited.
            string[] IDS = evaluationIDS.Split(',');
            for (int i = 0; i < IDS.Length; i++)
            {
                course_r_EvaluationDal.AuditEvaluation(Int32.Parse(IDS[i]), status, author, authortime);
            }
        }

        /// <summary>
        /// 课程评价审核
        /// </summary>
        /// <returns></returns>
        public void AuditEvaluation(Course_r_Evaluation evaluation)
        {
            course_r_EvaluationDal.AuditEvaluation(evaluation);
        }
        /// <summary>
        /// 用户是否已评价课程
        /// </summary>
        public string UserEvaluated(int userID, string courseIDList)
        {
            string[] courseIDs = courseIDList.Split(',');
            int temp = 0;
            try
            {
                // Every piece must convert to an int, but the converted value is discarded, so
                // this loop only validates the list. Any conversion failure is rethrown as a
                // general format error.
                for (int i = 0; i < courseIDs.Length; i++)
                {
                    temp = Convert.ToInt32(courseIDs[i]);
                }
            }
            catch
            {
                throw new Exception("输入的字符串格式错误！");
            }
            // The data layer receives the original string, not the parsed values.
            return course_r_EvaluationDal.UserEvaluated(userID, courseIDList);
        }
    }
}
