/*
 * Holds an administrator's session state: the admin's user info, the environments they can work
 * in, which one is current, and an optional impersonated user context. One instance is kept in
 * ASP.NET session under a fixed key. Static members reach it through CurrentUserContext, which
 * calls SecurityUtility.AdminLogin when the session has none. They filter its environments by
 * type, or join their IDs or parameters into comma-separated strings. SwitchEnvironment moves the
 * current index on the stored instance. SwitchImpersonUserContext stores a new instance that keeps
 * the admin info, environments and index, and updates UserContext and WebSession to match.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Security;
using System.Web;

namespace TALRENIX.LMS.WebBase.Context
{
    /// <summary>
    /// Marked serializable so it can be held by session state modes that serialize their values.
    /// </summary>
    [Serializable]
    public class AdminContext : IAdminContext
    {
        /// <summary>
        /// IsAdminLogin, CurrentUserContext and SetCurrentAdminContext all read or write the
        /// session under this one key.
        /// </summary>
        const string CurrentAdminContextSessionKey = "SESSION::CurrentAdminContext";

        private IUserContext m_ImpersonUserContext = null;
        private IManageUser m_AdminInfo = null;
        private IEnvironment[] m_Environments = null;

        /// <summary>
        /// Admin-only form with no environments and no impersonated user, so CurrentEnvironment
        /// returns null for such an instance.
        /// </summary>
        public AdminContext(IManageUser adminInfo)
            : this(adminInfo, null, null, 0) { }
        /// <summary>
        /// Mutable so SwitchEnvironment can change it after construction; SwitchImpersonUserContext
        /// copies it into the replacement instance so the chosen environment survives.
        /// </summary>
        private int CurrentEnvironmentIndex = 0;
        public AdminContext(IManageUser adminInfo, IEnvironment[] environments, IUserContext impersonUserContext, int defaultEnvironmentIndex)
        {
            m_AdminInfo = adminInfo;
            m_Environments = environments;
            m_ImpersonUserContext = impersonUserContext;
            CurrentEnvironmentIndex = defaultEnvironmentIndex;
        }

        #region properties
        public IUserContext ImpersonUserContext
        {
            get 
            {
                return m_ImpersonUserContext;
            }
        }

        public IManageUser AdminInfo
        {
            get
            {
                return m_AdminInfo;
            }
        }

        public IEnvironment CurrentEnvironment
        {
            get
            {
                // Without environments there is nothing to index, so null is returned rather than
                // an element.
                if (m_Environments != null && m_Environments.Length > 0)
                    return m_Environments[CurrentEnvironmentIndex];
                return null;
            }
        }

        public IEnvironment[] Environments
        {
            get { return m_Environments; }
        }

        public static IEnvironment[] GetEnvironmentsByType(string environmentType)
        {
            List<IEnvironment> lstEnvironments = new List<IEnvironment>();
            // Results keep the order of the stored context's environments, and the type match is
            // case-insensitive and culture-invariant.
            foreach (IEnvironment environment in CurrentUserContext.Environments)
            {
                if (environment.Type.Equals(environmentType, StringComparison.InvariantCultureIgnoreCase))
                {
                    lstEnvironments.Add(environment);
                }
            }
            return lstEnvironments.ToArray();
        }

        public static IEnvironment[] GetEnvironmentsByType(TALRENIX.LMS.BusinessEntities.Site.Site_EnvironmentType[] environmentTypes)
        {
            List<IEnvironment> lstEnvironments = new List<IEnvironment>();
            foreach (IEnvironment environment in CurrentUserContext.Environments)
            {
                // An environment is kept when its type equals the TypeCode of any given type, and
                // it is added only once even if several types match.
                if (Array.Exists(environmentTypes, item => environment.Type.Equals(item.TypeCode, StringComparison.InvariantCultureIgnoreCase)))
                {
                    lstEnvironments.Add(environment);
                }
            }
            return lstEnvironments.ToArray();
        }

        public static string GetEnvironmentParmsByType(string environmentType)
        {
            IEnvironment[] lstEnvironments = GetEnvironmentsByType(environmentType);
            if (lstEnvironments.Length == 0)
            {
                return "";
            }
            else
            {
                StringBuilder parms = new StringBuilder();
                foreach (IEnvironment environment in lstEnvironments)
                {
                    // Each value is written with a trailing comma, which is cut off below; for
                    // parms "a" and "b" the builder holds "a,b," and returns "a,b".
                    parms.AppendFormat("{0},", environment.Parm);
                }
                // Safe to remove one character here because this branch runs only with at least
                // one environment, so at least one comma was written.
                parms.Remove(parms.Length - 1, 1);
                return parms.ToString();
            }
        }

        public static string GetEnvironmenIDsByType(string environmentType)
        {
            IEnvironment[] lstEnvironments = GetEnvironmentsByType(environmentType);
            if (lstEnvironments.Length == 0)
            {
                return "";
            }
            else
            {
                StringBuilder ids = new StringBuilder();
                foreach (IEnvironment environment in lstEnvironments)
                {
                    // For environments with IDs 3 and 7 this builds "3,7," and the removal below
                    // leaves "3,7".
                    ids.AppendFormat("{0},", environment.ID);
                }
                ids.Remove(ids.Length - 1, 1);
                return ids.ToString();
            }
        }

        public static string GetEnvironmenIDsByType(TALRENIX.LMS.BusinessEntities.Site.Site_EnvironmentType[] environmentTypes)
        {
            IEnvironment[] lstEnvironments = GetEnvironmentsByType(environmentTypes);
            if (lstEnvironments.Length == 0)
            {
                return "";
            }
            else
            {
                StringBuilder ids = new StringBuilder();
                foreach (IEnvironment environment in lstEnvironments)
                {
                    ids.AppendFormat("{0},", environment.ID);
                }
                ids.Remove(ids.Length - 1, 1);
                return ids.ToString();
            }
        }
        #endregion

        #region static methods

        public static bool IsAdminLogin
        {
            get
            {
                return (HttpContext.Current.Session[CurrentAdminContextSessionKey] != null);
            }
        }

        public static IAdminContext CurrentUserContext
        {
            get
            {
                if (HttpContext.Current.Session[CurrentAdminContextSessionKey] == null)
                {
                    // Runs only when no admin context is stored; the session is then read again
                    // below, whatever that call left there.
                    SecurityUtility.AdminLogin();
                }
                return (IAdminContext)HttpContext.Current.Session[CurrentAdminContextSessionKey];
            }
        }

        internal static void SetCurrentAdminContext(IAdminContext adminContext)
        {
            HttpContext.Current.Session[CurrentAdminContextSessionKey] = adminContext;

            // Keeps the general user context in step with the admin context by storing the
            // impersonated user alongside it.
            UserContext.SetCurrentUserContext(adminContext.ImpersonUserContext);
        }

        public static void SwitchEnvironment(int environmentID)
        {
            // Searches by environment ID, not position; if no ID matches, the current index is
            // left unchanged.
            for (int i = 0; i < CurrentUserContext.Environments.Length; i++)
            {
                if (CurrentUserContext.Environments[i].ID == environmentID)
                {
                    ((AdminContext)CurrentUserContext).CurrentEnvironmentIndex = i;
                    return;
                }
            }
        }

        public static void SwitchImpersonUserContext(IUserContext impersonUserContext)
        {
            // A new instance is built instead of changing the old one, so impersonation goes
            // through SetCurrentAdminContext and also updates UserContext.
            IAdminContext oldContext = CurrentUserContext;
            IAdminContext newContext = new AdminContext(oldContext.AdminInfo, oldContext.Environments, impersonUserContext, ((AdminContext)oldContext).CurrentEnvironmentIndex);
            AdminContext.SetCurrentAdminContext(newContext);
            // The two checks are independent; if a context were both student and teacher,
            // CurrentUserType ends as Teacher because that branch runs second.
            if (impersonUserContext.IsStudent)
            {
                WebSession.Student = (TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo)impersonUserContext.UserInfo;
                WebSession.CurrentUserType = TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student;
            }
            if (impersonUserContext.IsTeacher)
            {
                WebSession.Teacher = (TALRENIX.LMS.BusinessEntities.User.TeacherBaseInfo)impersonUserContext.UserInfo;
                WebSession.CurrentUserType = TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher;
            }
        }
        #endregion
    }
}
