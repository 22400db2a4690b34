/*
 * Writes business log entries for homework history add, remove and save through LogHelper, in the
 * form "用户: <login>, 作业历史记录: <homework id>". The Homework overload logs that homework's
 * HomeworkId. The user is the session UserInfo's LoginName when a user type other than "None" or
 * "Unknown" is stored, else "Anonymous", so a current HTTP context is needed.
 */
using System;
using System.Text;
using System.Web;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.User;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Logging
{
    static class HomeworkHistoryLog
    {
        #region 静态方法
        public static void WriteLog(Guid homeworkId, LogEventEnum operation)
        {
            LogHelper.WriteBusinessLog(operation, GetOperationName(operation),
                                       new StringBuilder().Append("用户: ").Append(GetUserIdentity()).Append(", 作业历史记录").Append
                                           (": ").Append(homeworkId.ToString()).ToString());
        }

        public static void WriteLog(Homework homework, LogEventEnum operation)
        {
            WriteLog(homework.HomeworkId, operation);
        }
        #endregion

        #region 非公开方法

        /// <summary>
        /// Accepts only HomeworkHistoryRemove, HomeworkHistoryAdd and HomeworkHistorySave (64 to
        /// 66). A plain homework event such as HomeworkSave throws ArgumentException, and nothing
        /// is written.
        /// </summary>
        private static string GetOperationName(LogEventEnum operation)
        {
            switch (operation)
            {
                case LogEventEnum.HomeworkHistoryRemove:
                    return "删除";
                case LogEventEnum.HomeworkHistoryAdd:
                    return "增加";
                case LogEventEnum.HomeworkHistorySave:
                    return "修改";
                default:
                    throw new ArgumentException("操作类型");
            }
        }

        private static string GetUserType()
        {
            const string sessionKey = "SessionKey::CurrentUserType";
            // A missing session or a missing stored type gives "None", which counts as not logged
            // in.
            if (HttpContext.Current.Session != null && HttpContext.Current.Session[sessionKey] != null)
            {
                return HttpContext.Current.Session[sessionKey].ToString();
            }
            return "None"; //未登录
        }

        private static string GetUserIdentity()
        {
            const string sessionKey = "SessionKey::CurrentUser";
            const string identityAnonymous = "Anonymous";
            if (HttpContext.Current.Session != null)
            {
                string currentUserType = GetUserType();
                if (currentUserType != "None" && currentUserType != "Unknown")
                {
                    // The session entry must be a UserInfo or the cast throws; null falls through
                    // to Anonymous.
                    UserInfo currentUser = (UserInfo)HttpContext.Current.Session[sessionKey];
                    if (currentUser != null)
                    {
                        return currentUser.LoginName; //返回登录名
                    }
                }
            }
            return identityAnonymous;
        }

        #endregion
    }
}
