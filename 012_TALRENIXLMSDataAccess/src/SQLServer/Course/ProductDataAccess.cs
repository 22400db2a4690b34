/*
 * Fetches lists of courses for a university code by calling three stored procedures, each
 * returning the first table of its result. Unlike the cached data-access classes, every method
 * here builds a fresh parameter array on each call and fills it by position. getValProductlist
 * reads through LMSRead, while getClickProductlist and getSelProductlist run on the LoggingWrite
 * connection.
 */
#region Using Directives


using System.Data;

using System.Data.SqlClient;



using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Course;

#endregion

namespace TALRENIX.LMS.DataAccess.SQLServer.Course
{
    /// <summary>
    /// ProductDataAccess：调用商业系统数据接口
    /// </summary>
    public class ProductDataAccess
    {
        /// <summary>
        /// 评价最高课程
        /// </summary>
        /// <param name="universityCode">高校代码</param>
        /// <param name="top">top数量</param>
        /// <returns></returns>
        public DataTable getValProductlist(string universityCode, int top)
        {
            string SPName = "[dbo].[Pr_Googs_CourseEvaluation]";
            // A new array on each call means nothing is shared between calls; universityCode is
            // declared as VarChar of size 5 and top as Int.
            SqlParameter[] parameterArray = new SqlParameter[] {
							new SqlParameter("@universityCode", SqlDbType.VarChar, 5),
                            new SqlParameter("@top",SqlDbType.Int)
						
					};

            parameterArray[0].Value = universityCode;
            parameterArray[1].Value = top;

            // Only Tables[0] reaches the caller; any other result set from the procedure is
            // ignored.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName, parameterArray).Tables[0];
        }

        /// <summary>
        /// 购买最多课程
        /// </summary>
        /// <param name="universityCode">高校代码</param>
        /// <param name="top">top数量</param>
        /// <returns></returns>
        public DataTable getClickProductlist(string universityCode, int top,string CourseIDList)
        {
            string SPName = "[dbo].[Pr_Googs_CourseWareList]";
            SqlParameter[] parameterArray = new SqlParameter[] {
							new SqlParameter("@universityCode", SqlDbType.VarChar, 5),
                            new SqlParameter("@top",SqlDbType.Int) ,
                             new SqlParameter("@CourseIDs",SqlDbType.VarChar) 
						
					};
            parameterArray[0].Value = universityCode;
            parameterArray[1].Value = top;
            // The course ID list goes as a single VarChar value with no declared size; how it is
            // split into IDs is left to the procedure.
            parameterArray[2].Value = CourseIDList;
            // Runs on LoggingWrite rather than LMSRead, so this query hits whatever database that
            // connection string names.
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, SPName, parameterArray).Tables[0];
        }

        /// <summary>
        /// 精选课程
        /// </summary>
        /// <param name="universityCode">高校代码</param>
        /// <param name="top">top数量</param>
        /// <returns></returns>
        public DataTable getSelProductlist(string universityCode, int top)
        {
            string SPName = "[dbo].[Pr_Googs_SelectCourse]";
            SqlParameter[] parameterArray = new SqlParameter[] {
							new SqlParameter("@universityCode", SqlDbType.VarChar, 5),
                            new SqlParameter("@top",SqlDbType.Int)
						
					};

            parameterArray[0].Value = universityCode;
            parameterArray[1].Value = top;

            // Uses the same LoggingWrite connection as getClickProductlist.
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, SPName, parameterArray).Tables[0];
        }
    }
}
