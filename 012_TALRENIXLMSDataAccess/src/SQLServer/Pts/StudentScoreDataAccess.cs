/*
 * Runs two stored procedures that each take a single integer course parameter and return the whole
 * result as a DataSet from SqlHelper.ExecuteDataset on ConnectionString.LoggingWrite. Neither
 * method caches its parameter array, so a fresh one-element array is built on every call, and the
 * caller must read the tables and columns the procedures return.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Pts;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.DataAccess.SQLServer.Pts
{
    public class StudentScoreDataAccess
    {
        /// <summary>
        /// 根据课程编号查询通过数入库记录
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public DataSet GetStudentScore(int CourseID)
        {
            string spName = "[dbo].[Pr_Pt_StudentScore]";

            // The array length must match the one parameter the procedure declares; adding a
            // procedure argument means growing this array and filling the new slot.
            SqlParameter[] commandParameters = new SqlParameter[1];

            commandParameters[0] = new SqlParameter("@CourseID", SqlDbType.Int);

            commandParameters[0].Value = CourseID;

            DataSet ds = SqlHelper.ExecuteDataset(
              ConnectionString.LoggingWrite,
              CommandType.StoredProcedure,
              spName,
              commandParameters);

            return ds;
        }

        /// <summary>
        /// 根据courseID获取该课程的作业＼互动＼课时＼论坛设置值
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public DataSet getPtsComputeTaskByCourseID(int CourseID)
        {
            // Uses the same connection and parameter shape as GetStudentScore; only the procedure
            // name differs.
            string spName = "[dbo].[getPtsComputeTaskByCourseID]";

            SqlParameter[] commandParameters = new SqlParameter[1];

            commandParameters[0] = new SqlParameter("@CourseID", SqlDbType.Int);

            commandParameters[0].Value = CourseID;

            DataSet ds = SqlHelper.ExecuteDataset(
              ConnectionString.LoggingWrite,
              CommandType.StoredProcedure,
              spName,
              commandParameters);

            return ds;
        }
    }
}
