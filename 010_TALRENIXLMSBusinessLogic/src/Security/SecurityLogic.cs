/*
 * Reads page links from the security data access and returns the first table of each DataSet. The
 * class keeps no state of its own.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 教师角色的页面权限（旧的按教师角色代码的页面链接）
    /// </summary>
    public class SecurityLogic
    {
        /// <summary>
        /// Static, so every SecurityLogic instance shares one data-access object.
        /// </summary>
        private static readonly SecurityDataAccess DAL = new SecurityDataAccess();

        /// <summary>
        /// 全部页面链接（列PageUrl）
        /// </summary>
        public DataTable GetPageUrls()
        {
            // Only Tables[0] is returned and any further tables are dropped. Indexing throws if
            // the DataSet holds no table.
            return DAL.GetPageUrls().Tables[0];
        }

        /// <summary>
        /// 角色可访问的页面链接（列PageUrl）
        /// </summary>
        public DataTable GetPageUrlByRole(string roleCode)
        {
            // Returns the links for the given role code, taken from the first table of the result
            // as in GetPageUrls.
            return DAL.GetPageUrlByRole(roleCode).Tables[0];
        }
    }
}
