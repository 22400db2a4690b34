/*
 * Writes business log entries for exercise add, remove and save through LogHelper. The title comes
 * from GetOperationName, and the message names the session user and the exercise, as "用户: <login>,
 * Exercise: <id>". The user is the LoginName of the UserInfo in session when a user type other
 * than "None" or "Unknown" is stored; otherwise it is "Anonymous". Reading the session needs a
 * current HTTP context.
 */
using System;
using System.Text;
using System.Web;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.User;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Logging
{
    static class ExerciseLog
    {
        #region 静态方法
        public static void WriteLog(Guid exerciseId, LogEventEnum operation)
        {
            LogHelper.WriteBusinessLog(operation, GetOperationName(operation),
                                       new StringBuilder().Append("用户: ").Append(GetUserIdentity()).Append(", Exercise").Append
                                           (": ").Append(exerciseId.ToString()).ToString());
        }

        public static void WriteLog(Exercise exercise, LogEventEnum operation)
        {
            WriteLog(exercise.ExerciseId, operation);
        }

        #endregion

        #region 非公开方法

        /// <summary>
        /// Accepts only the three exercise events; any other throws ArgumentException before
        /// anything is logged.
        /// </summary>
        private static string GetOperationName(LogEventEnum operation)
        {
            switch (operation)
            {
                case LogEventEnum.ExerciseRemove:
                    return "删除";
                case LogEventEnum.ExerciseAdd:
                    return "增加";
                case LogEventEnum.ExerciseSave:
                    return "修改";
                default:
                    throw new ArgumentException("操作类型");
            }
        }

        private static string GetUserType()
        {
            const string sessionKey = "SessionKey::CurrentUserType";
            // With no session or no stored type, returns "None", which GetUserIdentity treats as
            // not logged in.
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
                    // The cast throws InvalidCastException if the session entry holds another
                    // type; a missing entry gives null and falls through to Anonymous.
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
