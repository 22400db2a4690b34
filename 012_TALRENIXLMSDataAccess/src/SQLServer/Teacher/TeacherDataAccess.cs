/*
 * Runs teacher-related stored procedures against the LMSRead connection only and hands back their
 * results as a DataSet, DataTable or string. Two styles of parameter setup sit side by side. Four
 * methods build a new SqlParameter array on every call. getAccountChangeInfo and
 * getUniversityCssByTeacherID instead reuse arrays cached in SqlHelperParameterCache, keyed by
 * connection string and procedure name. Apart from that cache, the methods keep no state between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;


namespace TALRENIX.LMS.DataAccess.SQLServer.Teacher
{
    public class TeacherDataAccess
    {
        /// <summary>
        /// Returns the whole DataSet, so every result set the procedure produces reaches the
        /// caller, unlike the DataTable methods below, which keep only the first.
        /// </summary>
        public DataSet getMyConfrereListByTeacherID( int iTeacherID, int iCourseID )
        {
            string spName = "dbo.pr_Teacher_MyConfrere_GetList";
            // This array is created fresh on each call and never cached, so its order only has to
            // match the index assignments that follow.
            SqlParameter[] parameterValues = {
                            new SqlParameter("@TeacherID",SqlDbType.Int)   ,
                            new SqlParameter("@CourseID",SqlDbType.Int)
                     };
            parameterValues[0].Value = iTeacherID;
            parameterValues[1].Value = iCourseID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// 获取教师上课所有下级教师
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <param name="iCourseID"></param>
        /// <param name="iChatPlanID"></param>
        /// <returns></returns>
        public DataSet ChatBookingTeacherSubAllList( int iTeacherID, int iCourseID, int iChatPlanID )
        {
            string spName = "dbo.Pr_tb_r_ChatBooking_GetTeacherSubList";
            SqlParameter[] parameterValues = {
                            new SqlParameter("@TeacherID",SqlDbType.Int),
                            new SqlParameter("@CourseID",SqlDbType.Int),
                            new SqlParameter("@ChatPlanID",SqlDbType.Int)
                     };
            parameterValues[0].Value = iTeacherID;
            parameterValues[1].Value = iCourseID;
            parameterValues[2].Value = iChatPlanID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
        }


        /// <summary>
        /// 获取用户账号变更信息
        /// </summary>
        /// <param name="userIdentification"></param>
        /// <param name="userType"></param>
        /// <returns></returns>
        public string getAccountChangeInfo( string userIdentification, string userType )
        {

            // The bracketed name is also the cache key, so a call spelling the same procedure
            // differently would build and cache a separate array.
            string spName = "[dbo].[TeacherStudent_getAccountChangeByUserType]";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSRead, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
					new SqlParameter("@UserIdentification",SqlDbType.VarChar, 30 ),
					new SqlParameter("@Usertype",SqlDbType.VarChar,20),
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSRead, spName, parameterValues );
            }

            parameterValues[0].Value = userIdentification;
            parameterValues[1].Value = userType;
            // ExecuteScalar returns the first column of the first row. The direct cast gives null
            // when there is no row, but throws InvalidCastException when that value is SQL NULL or
            // not a string.
            return ( string )SqlHelper.ExecuteScalar( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues );
        }

        public DataTable GetChatTeacherList( string matchLoginName, string filterLoginNames, string matchRealName )
        {
            string spName = "dbo.Pr_tb_e_chatPlan_teacherList";
            SqlParameter[] parameterValues = {
                            new SqlParameter("@MatchLoginName",SqlDbType.VarChar,200)   ,
                            new SqlParameter("@FilterLoginNames",SqlDbType.VarChar,1000),
                              new SqlParameter("@MatchRealName",SqlDbType.VarChar,200)
                     };
            parameterValues[0].Value = matchLoginName;
            parameterValues[1].Value = filterLoginNames;
            parameterValues[2].Value = matchRealName;
            DataSet ds = SqlHelper.ExecuteDataset( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues );
            return ds.Tables[0];
        }

        public string getUniversityCssByTeacherID( int teacherid )
        {
            // The procedure name has no schema prefix, so SQL Server resolves it through the
            // caller's default schema.
            string spName = "University_GetUniversityCss"; 
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSRead, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
					new SqlParameter("@TeacherID",SqlDbType.Int),
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSRead, spName, parameterValues );
            }

            parameterValues[0].Value = teacherid;
            // Convert.ToString turns both a missing row (null) and a SQL NULL (DBNull) into an
            // empty string, so this method does not return null.
            return Convert.ToString(SqlHelper.ExecuteScalar( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues ));
        }

        /// <summary>
        /// 取得教师列表(共事DAO层)
        /// </summary>
        /// <param name="StudentCode"></param>
        /// <param name="UserRoleCode"></param>
        /// <returns></returns>
        public DataTable GetTeacherInfo( string StudentCode, string UserRoleCode )
        {
            // Returns only the first result table. A fresh, uncached array declares the student
            // code as varchar(50) and the role code as varchar(4).
            string spName = "dbo.Pr_gp_teacherList";
            SqlParameter[] parameterValues = {
                            new SqlParameter("@StudentCode",SqlDbType.VarChar,50)   ,
                             new SqlParameter("@UserRoleCode",SqlDbType.VarChar,4)
                     };
            parameterValues[0].Value = StudentCode;
            parameterValues[1].Value = UserRoleCode;
            DataSet ds = SqlHelper.ExecuteDataset( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues );
            return ds.Tables[0];
        }
    }
}
