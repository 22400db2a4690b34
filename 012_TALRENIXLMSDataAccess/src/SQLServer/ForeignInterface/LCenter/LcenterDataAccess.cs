/*
 * Runs read-only report queries for a learning center against SQL Server stored procedures. Each
 * public method packs its arguments into a fixed SqlParameter array, runs one named procedure
 * through SqlHelper.ExecuteDataset and hands back the resulting DataSet without inspecting it. The
 * class holds no fields and no shared state, so the methods can be called in any order. The
 * university, course, article and read-status queries use ConnectionString.LMSRead. The topic,
 * behaviour, forum, online, points and score queries use ConnectionString.LoggingWrite. Any
 * filtering, wildcard or empty-result handling is left to the procedures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.ForeignInterface.LCenter
{
    /// <summary>
    /// 学习中心访问(lenter)
    /// </summary>
    public class LcenterDataAccess
    {
        #region 大学、课程、文章
        /// <summary>
        /// 取学习中心管理的大学
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <returns></returns>
        public DataSet getUniversity(string LcenterCode)
        {
            string spName = "[dbo].[Lcenter_GetUniversityList]";

            // The declared size of 100 caps what is sent: SqlClient truncates a longer input
            // string to 100 characters instead of rejecting it.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100)
            };
            // A null LcenterCode is assigned as plain null, not DBNull.Value. ADO.NET then treats
            // the parameter as unset, so the procedure's own default for @LcenterCode applies, or
            // the call fails if it declares none.
            commandParameters[0].Value = LcenterCode;

            // ExecuteDataset is given the connection string rather than an open connection, so
            // this class holds no connection between calls, and any SqlException from the
            // procedure propagates to the caller.
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// 取课程列表
        /// </summary>
        /// <param name="Universitycode"></param>
        /// <param name="LcenterCode"></param>
        /// <returns></returns>
        public DataSet getCourseListByLcenterandUniversity(string Universitycode, string LcenterCode)
        {
            string spName = "[dbo].[Lcenter_GetCourseListByUniversity]";

            // With CommandType.StoredProcedure, parameters are matched to the procedure by name.
            // Values, however, are filled by array index below, so index 0 must stay
            // @Universitycode and index 1 @LcenterCode.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100)
            };
            // @Universitycode is limited to 5 characters: a value such as "ABCDEFG" reaches the
            // procedure as "ABCDE".
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;

            // An empty string is sent as an empty value, which the procedure sees differently from
            // the unset parameter produced by a null argument.
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// 取文章列表
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <param name="CourseID"></param>
        /// <param name="ColumnNo"></param>
        /// <param name="InfoLevel"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public DataSet getArticlelist(string LcenterCode, string Universitycode, int CourseID, string ColumnNo, int InfoLevel, string title)
        {
            string spName = "[dbo].[Lcenter_getArticlelist]";

            // The array order differs from the method's argument order: LcenterCode comes first in
            // the signature but sits at index 1. The index assignments below, not the signature,
            // decide which value lands in which parameter.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@ColumnNo", System.Data.SqlDbType.VarChar, 6),
                new SqlParameter("@InfoLevel", System.Data.SqlDbType.Int),
                new SqlParameter("@title", System.Data.SqlDbType.VarChar, 100)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;
            // CourseID and InfoLevel are ints, so 0 is sent as a real 0 and never as NULL; what 0
            // selects is up to the procedure.
            commandParameters[2].Value = CourseID;
            // ColumnNo is capped at 6 characters, so anything past the sixth is dropped before
            // sending.
            commandParameters[3].Value = ColumnNo;
            commandParameters[4].Value = InfoLevel;
            // title is typed VarChar, so characters outside the database code page can be altered
            // on the way in, and text beyond 100 characters is truncated.
            commandParameters[5].Value = title;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// 已读用户列表
        /// </summary>
        /// <param name="CourseID"></param>
        /// <param name="LcenterCode"></param>
        /// <param name="SentObjectID"></param>
        /// <returns></returns>
        public DataSet getArticleReadUserList(int CourseID, string LcenterCode, int SentObjectID)
        {
            // Takes the same three values as getArticleUnReadUserList; the two methods differ only
            // in the procedure they run, so a change to one parameter list belongs in both.
            string spName = "[dbo].[Lcenter_ArticleReadUserList]";

            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@SentObjectID", System.Data.SqlDbType.Int)
            };
            commandParameters[0].Value = CourseID;
            commandParameters[1].Value = LcenterCode;
            commandParameters[2].Value = SentObjectID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// 未读用户列表
        /// </summary>
        /// <param name="CourseID"></param>
        /// <param name="LcenterCode"></param>
        /// <param name="SentObjectID"></param>
        /// <returns></returns>
        public DataSet getArticleUnReadUserList(int CourseID, string LcenterCode, int SentObjectID)
        {
            string spName = "[dbo].[Lcenter_ArticleUnReadUserList]";

            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@SentObjectID", System.Data.SqlDbType.Int)
            };
            commandParameters[0].Value = CourseID;
            commandParameters[1].Value = LcenterCode;
            commandParameters[2].Value = SentObjectID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
        #endregion

        #region 诚聊
        /// <summary>
        /// 发帖量
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <param name="CourseID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public DataSet getStudentTopics(string LcenterCode, string Universitycode, int CourseID,
            DateTime beginDate, DateTime endDate, string UserName)
        {
            // From here on the methods use ConnectionString.LoggingWrite instead of LMSRead, so
            // these procedures run on whatever database that string names.
            string spName = "[dbo].[Lcenter_getStudentTopics]";

            // Has the same six-parameter shape as getStudentBehaviors and getStudentBBS; the three
            // methods differ only in the procedure name.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@BeginDate", System.Data.SqlDbType.DateTime),
                new SqlParameter("@EndDate", System.Data.SqlDbType.DateTime),
                new SqlParameter("@UserName", System.Data.SqlDbType.VarChar, 20)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;
            commandParameters[2].Value = CourseID;
            // SqlDbType.DateTime cannot hold the earliest years .NET DateTime allows, so passing
            // default(DateTime) as beginDate makes the call throw rather than meaning "no lower
            // bound".
            commandParameters[3].Value = beginDate;
            commandParameters[4].Value = endDate;
            // UserName is capped at 20 characters; as with the other strings, a null here goes out
            // as an unset parameter, not SQL NULL.
            commandParameters[5].Value = UserName;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
        #endregion

        #region 学习记录
        /// <summary>
        /// 取学习记录情况
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <param name="CourseID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public DataSet getStudentBehaviors(string LcenterCode, string Universitycode, int CourseID,
            DateTime beginDate, DateTime endDate, string UserName)
        {
            // Takes the same arguments, and places them at the same indexes, as getStudentTopics;
            // only the procedure differs.
            string spName = "[dbo].[Lcenter_getStudentBehaviors]";

            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@BeginDate", System.Data.SqlDbType.DateTime),
                new SqlParameter("@EndDate", System.Data.SqlDbType.DateTime),
                new SqlParameter("@UserName", System.Data.SqlDbType.VarChar, 20)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;
            commandParameters[2].Value = CourseID;
            commandParameters[3].Value = beginDate;
            commandParameters[4].Value = endDate;
            commandParameters[5].Value = UserName;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
        #endregion

        #region 发帖情况
        /// <summary>
        /// 取发帖情况
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <param name="CourseID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public DataSet getStudentBBS(string LcenterCode, string Universitycode, int CourseID,
            DateTime beginDate, DateTime endDate, string UserName)
        {
            // Again the same argument list and index layout as getStudentTopics, run against a
            // different procedure.
            string spName = "[dbo].[Lcenter_getStudentBBS]";

            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@BeginDate", System.Data.SqlDbType.DateTime),
                new SqlParameter("@EndDate", System.Data.SqlDbType.DateTime),
                new SqlParameter("@UserName", System.Data.SqlDbType.VarChar, 20)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;
            commandParameters[2].Value = CourseID;
            commandParameters[3].Value = beginDate;
            commandParameters[4].Value = endDate;
            commandParameters[5].Value = UserName;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
        #endregion

        #region 在线状况
        /// <summary>
        /// 在线情况
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <returns></returns>
        public DataSet getStudentOnlineInfo(string LcenterCode, string Universitycode)
        {
            // Takes no course or date filter; getVocationStudentOnlineInfo has an identical
            // parameter list and differs only in the procedure it runs.
            string spName = "[dbo].[Lcenter_getStudentOnlineInfo]";

            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// 假期班在线情况
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <returns></returns>
        public DataSet getVocationStudentOnlineInfo(string LcenterCode, string Universitycode)
        {
            string spName = "[dbo].[Lcenter_getVocationStudentOnlineInfo]";

            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
        #endregion

        #region 课程积分
        /// <summary>
        /// 努力积分统计表
        /// </summary>
        /// <param name="LcenterCode"></param>
        /// <param name="Universitycode"></param>
        /// <param name="CourseID"></param>
        /// <param name="RealName"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public DataSet getStudentCoursePoints(string LcenterCode, string Universitycode, int CourseID,
            string RealName, string UserName)
        {
            string spName = "[dbo].[Lcenter_getStudentCoursePoints]";

            // RealName and UserName are both capped at 20 characters, so longer names are
            // truncated before they reach the procedure.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@Universitycode", System.Data.SqlDbType.VarChar, 5),
                new SqlParameter("@LcenterCode", System.Data.SqlDbType.VarChar, 100),
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@RealName", System.Data.SqlDbType.VarChar, 20),
                new SqlParameter("@UserName", System.Data.SqlDbType.VarChar, 20)
            };
            commandParameters[0].Value = Universitycode;
            commandParameters[1].Value = LcenterCode;
            commandParameters[2].Value = CourseID;
            commandParameters[3].Value = RealName;
            commandParameters[4].Value = UserName;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }

        /// <summary>
        /// 某课程，某学生努力积分流水表
        /// </summary>
        /// <param name="StudentCode"></param>
        /// <param name="CourseID"></param>
        /// <param name="PointsRuleID"></param>
        /// <returns></returns>
        public DataSet getStudentCoursePointsDetail(string StudentCode, int CourseID, int PointsRuleID)
        {
            string spName = "[dbo].[Lcenter_getStudentCoursePointsDetail]";

            // @StudentCode is declared VarChar without a size, so SqlClient sizes it from the
            // assigned string instead of truncating it, unlike the sized codes elsewhere in this
            // class.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@StudentCode", System.Data.SqlDbType.VarChar),
                new SqlParameter("@CourseID", System.Data.SqlDbType.Int),
                new SqlParameter("@PointsRuleID", System.Data.SqlDbType.Int)
            };
            commandParameters[0].Value = StudentCode;
            commandParameters[1].Value = CourseID;
            // PointsRuleID is an int, so it is always sent as a value; this method offers no way
            // to pass SQL NULL for it.
            commandParameters[2].Value = PointsRuleID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
        #endregion

        /// <summary>
        /// 课程积分统计表
        /// </summary>
        /// <param name="universityCode"></param>
        /// <param name="lCenterCode"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet getYgStudentScore(string universityCode, string lCenterCode, string username)
        {
            // Unlike the Lcenter_ procedures above, this one takes no CourseID and no date range,
            // only university, center and user.
            string spName = "[dbo].[Pr_vw_yg_studentscore_GetByUniversityLCenter]";

            // All three VarChar parameters are unsized, so values go out at their full length. The
            // trailing comma in the initializer is legal C#, and the array still has exactly three
            // elements.
            SqlParameter[] commandParameters = new SqlParameter[] 
            {
                new SqlParameter("@UniversityCode", System.Data.SqlDbType.VarChar),
                new SqlParameter("@LCenterCode", System.Data.SqlDbType.VarChar),
                new SqlParameter("@UserName", System.Data.SqlDbType.VarChar),
            };
            commandParameters[0].Value = universityCode;
            commandParameters[1].Value = lCenterCode;
            commandParameters[2].Value = username;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters))
            {
                return ds;
            }
        }
    }
}
