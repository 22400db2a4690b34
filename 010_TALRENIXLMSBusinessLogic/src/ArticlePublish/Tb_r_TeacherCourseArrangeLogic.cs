/*
 * Exposes one paged query over teacher course-arrangement rows. Every argument goes straight to a
 * single shared data-access instance, which returns the list and the total row count through the
 * out parameter.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;


using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Logging;


namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    public class Tb_r_TeacherCourseArrangeLogic
    {
        /// <summary>
        /// Static, so all instances of this class share one data-access object.
        /// </summary>
        private static readonly Tb_r_TeacherCourseArrangeDataAccess tb_r_TeacherCourseArrangeDal = new Tb_r_TeacherCourseArrangeDataAccess();

        /// <summary>
        /// 获得该帐号在该作业书里的讲义与课程分配表
        /// </summary>
        public List<Tb_r_TeacherCourseArrange> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return tb_r_TeacherCourseArrangeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

    }
}
