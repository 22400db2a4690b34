/*
 * Wraps the signed-in user's UserInfo and an ordered array of environments, and keeps the current
 * instance in the ASP.NET session under one fixed key. The class is serializable so the object can
 * be held in session state. Static members read, write and test that session slot.
 * CurrentEnvironment is simply the first array element, and IsStudent and IsTeacher are decided by
 * the runtime type of UserInfo.
 */
using System;
using System.Web;

using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Security;
// 用户上下文

namespace TALRENIX.LMS.WebBase.Context
{
    /// <summary>
    /// 用户上下文对象
    /// </summary>
    /// <remarks>
    /// 封装了当前用户的信息
    /// </remarks>
    [Serializable]
    public class UserContext : IUserContext
    {
        /// <summary>
        /// Session slot shared by every static accessor; changing it orphans contexts already
        /// stored under the old key.
        /// </summary>
        public const string CurrentUserContextSessionKey = "SESSION::CurrentUserContext";

        private UserInfo m_UserInfo;
        /// <summary>
        /// Element 0 is treated as the current environment; the array reference is kept as passed,
        /// not copied.
        /// </summary>
        private IEnvironment[] m_Environments;

        public UserContext(UserInfo userInfo, IEnvironment[] environments)
        {
            m_UserInfo = userInfo;
            m_Environments = environments;
        }

        /// <summary>
        /// 只有一个环境（即当前环境）的用户上下文
        /// </summary>
        public UserContext(UserInfo userInfo, IEnvironment environment)
            : this(userInfo, new IEnvironment[] { environment })
        {
        }

        #region IUserContext成员

        /// <summary>
        /// 当前用户信息
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.User.UserInfo UserInfo
        {
            get { return m_UserInfo; }
        }
        /// <summary>
        /// 指示当前环境上下文
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.Security.IEnvironment CurrentEnvironment
        {
            get
            {
                // A null or empty array yields null rather than throwing, so callers must
                // null-check the result.
                if (m_Environments != null && m_Environments.Length > 0)
                    return m_Environments[0];
                else
                    return null;
            }
        }

        public TALRENIX.LMS.BusinessEntities.Security.IEnvironment[] Environments
        {
            get { return m_Environments; }
        }
        /// <summary>
        /// 指示用户是否为学生
        /// </summary>
        public bool IsStudent
        {
            // Type test on the stored object: false when UserInfo is null, true for
            // StudentBaseInfo or any subclass of it.
            get { return UserInfo is TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo; }
        }
        /// <summary>
        /// 指示用户是否为教师
        /// </summary>
        public bool IsTeacher
        {
            get { return UserInfo is TALRENIX.LMS.BusinessEntities.User.TeacherBaseInfo; }
        }
        /// <summary>
        /// 指示当前登录的用户信息对象
        /// </summary>
        public static IUserContext CurrentUserContext
        {
            get
            {
                if (HttpContext.Current.Session[CurrentUserContextSessionKey] == null)
                {
                    // When no context is stored, the user is sent to the login flow before the
                    // cast below.
                    SecurityUtility.ToLogin();
                }
                return (IUserContext)HttpContext.Current.Session[CurrentUserContextSessionKey];
            }
            set { HttpContext.Current.Session[CurrentUserContextSessionKey] = value; }
        }
        /// <summary>
        /// 设置用户登录信息对象
        /// </summary>
        /// <param name="userContext"></param>
        public static void SetCurrentUserContext(IUserContext userContext)
        {
            //匿名用户退出重置Session
            if (userContext!=null && userContext.UserInfo != null && userContext.UserInfo.MapRole != null && userContext.UserInfo.MapRole.RoleCode.Equals("00")) { 
                //清除匿名用户登录信息
                HttpContext.Current.Session.Clear();
            }
            // Clearing comes first so that, after an anonymous session is reset, the new context
            // is stored into the emptied session; storing null makes IsExistUserContext false.
            HttpContext.Current.Session[CurrentUserContextSessionKey] = userContext;
        }

        public static bool IsExistUserContext
        {
            get
            {
                return HttpContext.Current.Session[CurrentUserContextSessionKey] != null;
            }
        }

        public static bool IsAnonymLogin
        {
            get
            {
                // Requires a stored context whose UserInfo and MapRole are non-null, and compares
                // against the same role code "00" that SetCurrentUserContext tests.
                return CurrentUserContext.UserInfo.MapRole.RoleCode.Equals("00");
            }
        }

        #endregion
    }
}
