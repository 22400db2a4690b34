/*
 * Writes business log entries for homework operations through LogHelper, each titled by
 * GetOperationName. One overload logs a homework id, as "用户: <login>, 作业: <id>". The other logs a
 * student code and an exercise id for reads of a student's last homework. The user is the session
 * UserInfo's LoginName when a user type other than "None" or "Unknown" is stored, else
 * "Anonymous", so a current HTTP context is required.
 */
using System;
using System.Text;
using System.Web;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.User;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Logging
{
    static class HomeworkLog
    {
        #region 静态方法
        public static void WriteLog(Guid homeworkId, LogEventEnum operation)
        {
            LogHelper.WriteBusinessLog(operation, GetOperationName(operation),
                                       new StringBuilder().Append("用户: ").Append(GetUserIdentity()).Append(", 作业").Append
                                           (": ").Append(homeworkId.ToString()).ToString());
        }

       /// <summary>
       /// The message reads "用户: &lt;login&gt;,StudentCode:&lt;code&gt;, ExerciseId: &lt;id&gt;"; a
       /// null studentCode appends nothing.
       /// </summary>
       public static void WriteLog(string studentCode,Guid exerciseId, LogEventEnum operation)
        {
            LogHelper.WriteBusinessLog(operation, GetOperationName(operation),
                                       new StringBuilder().Append("用户: ").Append(GetUserIdentity()).Append(",StudentCode:")
                                       .Append(studentCode)
                                       .Append(", ExerciseId").Append
                                           (": ").Append(exerciseId.ToString()).ToString());
        }

        public static void WriteLog(Homework homework, LogEventEnum operation)
        {
            WriteLog(homework.HomeworkId, operation);
        }
        #endregion

        #region 非公开方法

        /// <summary>
        /// Covers the five homework events that HomeworkLogic passes: remove, add, submit, get
        /// student exercise and save. Any other event, such as HomeworkHistorySave, throws
        /// ArgumentException before logging.
        /// </summary>
        private static string GetOperationName(LogEventEnum operation)
        {
            switch (operation)
            {
                case LogEventEnum.HomeworkRemove:
                    return "删除";
                case LogEventEnum.HomeworkAdd:
                    return "增加";
                case LogEventEnum.HomeworkSubmit:
                    return "提交";
                case LogEventEnum.HomeworkGetStudentExercise:
                    return "获取作业";
                case LogEventEnum.HomeworkSave:
                    return "修改";
                default:
                    throw new ArgumentException("操作类型");
            }
        }

        private static string GetUserType()
        {
            const string sessionKey = "SessionKey::CurrentUserType";
            // With no session or no stored type, returns "None".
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
                    // A session entry of another type makes the cast throw InvalidCastException;
                    // null falls through to Anonymous.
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
