/*
 * Saves and reads per-unit exam scores and study progress for a user and course through SQL Server
 * stored procedures, writing through ConnectionString.LMSWrite and reading through
 * ConnectionString.LMSRead. Each method first asks SqlHelperParameterCache for a cached parameter
 * set for its procedure and builds the array itself when none is found. Values are then assigned
 * by position, so each array's order must match its procedure's parameters. Results come back as
 * nothing, a string, an int or a DataSet.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.YuanGai
{
    public class YuanGaiDataAccess
    {
        /// <summary>
        /// 保存成绩
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="courseId"></param>
        /// <param name="unitId"></param>
        /// <param name="score"></param>
        public void SaveScore(Int32 userId, Int32 courseId, string unitId, decimal score)
        {
            string spName = "[dbo].[Pr_Stepss_UserExamScore_Insert]";

            // GetCachedParameterSet returns null when no set is cached for this connection string
            // and procedure, and the array is then built here. Values are assigned by index below,
            // so the order UserID, CourseID, UnitID, Score must hold for either source.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameters == null)
            {
                // UnitID is given no size here, so SqlParameter infers it from the value assigned.
                parameters = new SqlParameter[] {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@UnitID", SqlDbType.VarChar),
                    new SqlParameter("@Score", SqlDbType.Decimal),
                    };
            }

            parameters[0].Value = userId;
            parameters[1].Value = courseId;
            parameters[2].Value = unitId;
            parameters[3].Value = score;

            SqlHelper.ExecuteNonQuery(
                ConnectionString.LMSWrite,
                CommandType.StoredProcedure,
                spName,
                parameters);
        }

        /// <summary>
        /// 获取成绩
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="courseId"></param>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public string GetScore(Int32 userId, Int32 courseId, string unitId)
        {
            string spName = "[dbo].[Pr_Stepss_UserExamScore_GetScore]";

            // Reads go to LMSRead while writes go to LMSWrite, and the cache lookup uses the same
            // connection string as the call.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameters == null)
            {
                parameters = new SqlParameter[] {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@UnitID", SqlDbType.VarChar),
                    };
            }

            parameters[0].Value = userId;
            parameters[1].Value = courseId;
            parameters[2].Value = unitId;

            // Convert.ToString gives an empty string both when the procedure returns no row and
            // for DBNull.
            return Convert.ToString(SqlHelper.ExecuteScalar(
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                spName,
                parameters));
        }

        /// <summary>
        /// 保存已学习进度
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="courseId"></param>
        /// <param name="unitId"></param>
        /// <param name="progress"></param>
        public void SaveProgress(Int32 userId, Int32 courseId, string unitId, string progress)
        {
            string spName = "[dbo].[Pr_stepss_StudyProcess_Insert]";

            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameters == null)
            {
                // UnitID is declared as up to 10 characters and Progress as up to 20, so longer
                // values are cut to that size when sent.
                parameters = new SqlParameter[] {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@UnitID", SqlDbType.VarChar,10),
                    new SqlParameter("@Progress", SqlDbType.VarChar,20),
                    };
            }

            parameters[0].Value = userId;
            parameters[1].Value = courseId;
            parameters[2].Value = unitId;
            // Progress is saved as text, while GetProgress below converts the stored value to an
            // int.
            parameters[3].Value = progress;

            SqlHelper.ExecuteNonQuery(
                ConnectionString.LMSWrite,
                CommandType.StoredProcedure,
                spName,
                parameters);
        }

        /// <summary>
        /// 获取已学习进度
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="courseId"></param>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public int GetProgress(Int32 userId, Int32 courseId, string unitId)
        {
            string spName = "[dbo].[Pr_stepss_StudyProcess_GetLast]";

            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameters == null)
            {
                parameters = new SqlParameter[] {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@UnitID", SqlDbType.VarChar,10),
                    };
            }

            parameters[0].Value = userId;
            parameters[1].Value = courseId;
            parameters[2].Value = unitId;

            // Convert.ToInt32 returns 0 when the procedure yields no row, throws on DBNull or
            // non-numeric text, and parses numeric text, so a stored "45" comes back as 45.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                spName,
                parameters));
        }

        /// <summary>
        /// 获取已学习进度
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="courseId"></param>
        /// <returns></returns>
        public DataSet GetProgressList(Int32 userId, Int32 courseId)
        {
            string spName = "[dbo].[Pr_stepss_StudyProcess_GetAll]";

            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameters == null)
            {
                parameters = new SqlParameter[] {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int)
                    };
            }

            parameters[0].Value = userId;
            parameters[1].Value = courseId;

            // Returns the whole DataSet the procedure produces for the user and course, across all
            // units and without further filtering.
            return SqlHelper.ExecuteDataset(
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                spName,
                parameters);
        }
    }
}
