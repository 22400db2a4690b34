/*
 * Records and reports user page requests and courseware views through one static data-access
 * object. Logging uses static methods, and reports use instance methods. Load and quit calls are
 * paired by the id the caller supplies: a Guid for pages, or an int view id for courseware views.
 * The list of URLs to log and the course lists per terminal are read through caches that are
 * filled from the database on a miss.
 */
using System;
using System.Collections.Generic;

using TALRENIX.LMS.DataAccess.SQLServer.Logging;
using TALRENIX.LMS.BusinessLogic.Logging.Caching;
using TALRENIX.LMS.DataAccess.Oracle.User;
using TALRENIX.LMS.BusinessEntities.User;
using System.Data;
using System.Data.SqlClient;

namespace TALRENIX.LMS.BusinessLogic.Logging
{
    public class LmsUserRequestLogLogic
    {
        private static readonly LmsUserRequestLogDataAccess lmsUserRequestLogDal = new LmsUserRequestLogDataAccess();
        /// <summary>
        /// Business cache shared by every instance, used only by GetCourseListbyTerminal.
        /// </summary>
        private static readonly TALRENIX.LMS.BusinessLogic.Caching.ICache CacheHelper = TALRENIX.LMS.BusinessLogic.Caching.BizCacheManager.GetInstance();
        public static void LoadPage(Guid requestPageID, string userName, string currentPage, string userType, string remoteIp, string visitFrom)
        {
            // DateTime.Today passes the current date with a midnight time, not the moment of the
            // request.
            lmsUserRequestLogDal.LoadPage(requestPageID, userName, currentPage, DateTime.Today, userType, remoteIp, visitFrom);
        }

        public static void QuitPage(Guid requestPageID)
        {
            lmsUserRequestLogDal.QuitPage(requestPageID);
        }

        public static void CourseWareLoadPage(Guid requestPageID, string StudentCode, string userName, string ClassName, int CourseID, string CourseName, int CourseWareID, string CourseWareName, string UserType, string ClientIP)
        {
            lmsUserRequestLogDal.CourseWareLoadPage(requestPageID, StudentCode, userName, ClassName, CourseID, CourseName, CourseWareID, CourseWareName, UserType, ClientIP);
        }
        /// <summary>
        /// 学员针对课件的点击日志
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="CourseID"></param>
        /// <param name="CourseWareID"></param>
        public static void CourseWareLoadPage(int UserID,int CourseID,int CourseWareID)
        {
            // The user is looked up only for LoginName, and the other fields are fixed values. The
            // view id starts at 0 and is passed by ref, but whatever the data layer sets it to is
            // not kept after this method returns.
            UserInfoDataAccess userInfoDataAccess = new UserInfoDataAccess();
            StudentBaseInfo studentBaseInfo = userInfoDataAccess.getUserInfobyUserID(UserID);
            int CourseWareViewID=0;
            string StudentCode ="";
            string userName = studentBaseInfo.LoginName;
            string ClassName="JALLANOR";
            string CourseName="";
            string CourseWareName="";
            string UserType="Tclstudent";
            string ClientIP="";
            CourseWareViewLoadPage(ref CourseWareViewID, StudentCode, userName, ClassName, CourseID, CourseName, CourseWareID, CourseWareName, UserType, ClientIP);
        }


        public static void CourseWareQuitPage(Guid requestPageID)
        {
            lmsUserRequestLogDal.CourseWareQuitPage(requestPageID);
        }

        public static void CourseWareViewLoadPage(ref int CourseWareViewID, string StudentCode, string userName, string ClassName, int CourseID, string CourseName, int CourseWareID, string CourseWareName, string UserType, string ClientIP)
        {
            lmsUserRequestLogDal.CourseWareViewLoadPage(ref CourseWareViewID, StudentCode, userName, ClassName, CourseID, CourseName, CourseWareID, CourseWareName, UserType, ClientIP);
        }

        /// <summary>
        /// 获得课程浏览人次按日统计
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public static DataSet GetCourseViewCountByEachDays(DateTime StartDate, DateTime EndDate, int CourseID)
        {
            // EndDate is moved one day later before it is passed on. For example, a range from day
            // 1 to day 3 reaches the data layer as day 1 to day 4, so times during day 3 lie
            // before the upper bound.
            return lmsUserRequestLogDal.GetCourseViewCountByEachDays(StartDate, EndDate.AddDays(1), CourseID);
        }

        public static void CourseWareViewQuitPage(int CourseWareViewID)
        {
            lmsUserRequestLogDal.CourseWareViewQuitPage(CourseWareViewID);
        }


        public DataTable GetCoursewareLogByUser(string studentCode)
        {
            // Returns the first table of the DataSet. These report methods throw if the DataSet
            // has no tables.
            return lmsUserRequestLogDal.GetCoursewareLogByUser(studentCode).Tables[0];
        }

        public DataTable GetCoursewareClickStatistic(string UniversityCode, int CourseID, string HotStatus, int Count)
        {
            return lmsUserRequestLogDal.GetCoursewareClickStatistic(UniversityCode, CourseID, HotStatus, Count).Tables[0];
        }

        public DataTable GetCoursewareStudentClickList(int CourseID, int CoursewareID)
        {
            return lmsUserRequestLogDal.GetCoursewareStudentClickList(CourseID, CoursewareID).Tables[0];
        }

        public DataTable getCoursewareLogforSolrarix(string UniversityCode, string Lcentercode)
        {
            return lmsUserRequestLogDal.GetCoursewareLogforSolrarix(UniversityCode, Lcentercode).Tables[0];
        }

        private static List<string> GetRequestLogEnabledUrls()
        {
            // Checks the cache first. On a null result the list is loaded from the database and
            // stored, so later calls skip the database while the cache entry lasts.
            List<string> logEnabledUrlList = LmsUserRequestLogCache.GetLogEnabledUrls();
            if (logEnabledUrlList == null)
            {
                logEnabledUrlList = lmsUserRequestLogDal.GetLogEnabledUrls();
                LmsUserRequestLogCache.AddLogEnabledUrls(logEnabledUrlList);
            }
            return logEnabledUrlList;
        }

        public static bool RequestNeedLog(string requestUrl)
        {
            List<string> logEnabledUrlList = GetRequestLogEnabledUrls();
            // Case-insensitive substring test that is true when any enabled entry appears anywhere
            // in requestUrl. For example, the entry "/course/" matches "/Course/List.aspx?id=3".
            // An empty list gives false.
            return logEnabledUrlList.Exists(logEnabledUrl => requestUrl.ToLower().IndexOf(logEnabledUrl.ToLower()) >= 0);
        }


        public string GetCourseListbyTerminal(string UniversityCode, string TerminalType)
        {
            // The key joins the two codes with an underscore, so "U01" and "PC" give "U01_PC" and
            // each university and terminal pair is cached separately.
            string key = string.Format("{0}_{1}", UniversityCode, TerminalType);
            object cacheObj = CacheHelper.GetCacheItem<object>(TALRENIX.LMS.BusinessLogic.Caching.BizCacheItemEnum.CourseIDsString, key);
            if (cacheObj == null)
            {
                cacheObj = lmsUserRequestLogDal.GetCourseListbyTerminal(UniversityCode, TerminalType);
                CacheHelper.AddCacheItem<object>(TALRENIX.LMS.BusinessLogic.Caching.BizCacheItemEnum.CourseIDsString, key, cacheObj);
            }
            // The cached object is cast back to string, so the data layer's result must be a
            // string or null.
            return (string)cacheObj;
        }

    }
}
