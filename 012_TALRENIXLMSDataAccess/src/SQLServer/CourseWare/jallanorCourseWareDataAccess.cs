/*
 * Answers course-progress questions for a user and records study events, with each method calling
 * one stored procedure with integer IDs. Lookups return the procedure's first result column
 * converted to int, or converted to bool by testing for exactly 1. The two Set methods only run an
 * insert procedure and return nothing. Every call executes against the write connection string,
 * including the lookups. The methods share no fields, so within this class no call depends on an
 * earlier one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    public class jallanorCourseWareDataAccess
    {
        /// <summary>
        /// Returns the procedure's scalar as an int. A null scalar, as when the procedure selects
        /// no row, becomes 0 through Convert.ToInt32. What each other value means is decided by the
        /// procedure.
        /// </summary>
        public int GetPreCoursewareIsPass(int userID, int CourseID, int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_r_CoursewarePromulgate_PreCoursewareIsPass]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                // Parameters are filled by position below, so this array order must match the
                // indexes 0 to 2 used after it.
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                 
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            } 
            parameters[0].Value = Convert.ToInt32(userID);
            parameters[1].Value = Convert.ToInt32(CourseID);
            parameters[2].Value = Convert.ToInt32(courseWareID);
            // Example: a scalar of 1 returns 1, and no row returns 0; the method itself attaches
            // no pass or fail meaning to either number.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSWrite,CommandType.StoredProcedure, procName,  parameters));
        }

        /// <summary>
        /// Built the same way as GetPreCoursewareIsPass with a different procedure; if the shared
        /// parameter list changes, both arrays and their index assignments must change together.
        /// </summary>
        public int GetPreCoursewareIsPlay(int userID, int CourseID, int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_r_CoursewarePromulgate_PreCoursewareIsPlay]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                 
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);
            parameters[1].Value = Convert.ToInt32(CourseID);
            parameters[2].Value = Convert.ToInt32(courseWareID);
            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters));
        }

        /// <summary>
        /// Returns 0 when the procedure produces no row, since ExecuteScalar then returns null and
        /// the check skips conversion. A non-null result is converted, so a scalar of 17 returns
        /// 17.
        /// </summary>
        public int GetLastCoursewareID(int userID, int CourseID)
        {
            string procName = "[dbo].[Pr_rs_r_UserCourseWare_GetLastCoursewareID]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);
            parameters[1].Value = Convert.ToInt32(CourseID);
            object result = SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
            int CoursewareID = 0;
            if (result != null)
            {
                CoursewareID = Convert.ToInt32(result);
            }
            return CoursewareID;
        }
        
        /// <summary>
        /// Inserts a log entry for the user, course and courseware and returns nothing. Repeated
        /// calls with the same IDs each reach the insert procedure, so any duplicate handling
        /// happens inside that procedure.
        /// </summary>
        public void SetUserCourseWareLogAdd(int userID, int CourseID,int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_r_UserCourseWare_Insert]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);
            parameters[1].Value = Convert.ToInt32(CourseID);
            parameters[2].Value = Convert.ToInt32(courseWareID);
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
        }
 
        /// <summary>
        /// Same pattern as SetUserCourseWareLogAdd but without a course ID: only user and
        /// courseware reach the insert procedure, so indexes here are 0 and 1.
        /// </summary>
        public void SetUserStudyCourseWareLogAdd(int userID, int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_r_UserStudyCourseWare_Insert]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),                    
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);            
            parameters[1].Value = Convert.ToInt32(courseWareID);
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
        }

        /// <summary>
        /// Returns true only for a scalar of exactly 1. A 0, a null scalar (converted to 0), or any
        /// other count such as 2 all yield false.
        /// </summary>
        public bool GetIsStudyCourseware(int userID, int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_r_UserStudyCourseWare_IsExists]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),                    
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);           
            parameters[1].Value = Convert.ToInt32(courseWareID);
            // Convert.ToInt32 accepts whatever numeric type the procedure selects, so the
            // comparison below works whether it returns int, bit or bigint.
            int i = Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters));
            if (i == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Maps the scalar to bool the same way as GetIsStudyCourseware: only a value of exactly 1
        /// gives true, and everything else, including no row, gives false.
        /// </summary>
        public bool UserAnswerIsPass(int userID, int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_r_UserAnswer_isPass]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),                    
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);
            parameters[1].Value = Convert.ToInt32(courseWareID);
            int i = Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters));
            if (i == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Takes no user ID, so the answer depends only on the course and courseware. A null scalar
        /// becomes 0, and the method gives 0 no special meaning, so callers decide whether it
        /// stands for no earlier courseware.
        /// </summary>
        public int GetPreCourseWare(int CourseID, int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_e_Courseware_GetPreCourseWare]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(CourseID);
            parameters[1].Value = Convert.ToInt32(courseWareID);
            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters));
        }

        
        /// <summary>
        /// Mirrors the bool mapping used above, with a result of 1 giving true. Any other value,
        /// including 0 from a missing row, gives false.
        /// </summary>
        public bool GetCourseWareIsNeedPrePass(int userID,int courseWareID)
        {
            string procName = "[dbo].[Pr_rs_e_CourseWare_IsNeedPrePass]";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@CourseWareID", SqlDbType.Int)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }
            parameters[0].Value = Convert.ToInt32(userID);
            parameters[1].Value = Convert.ToInt32(courseWareID);
            // Cast through Convert.ToInt32 rather than (int) so that a null scalar becomes 0
            // instead of throwing.
            int result = Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters));
            if (result == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
  }
