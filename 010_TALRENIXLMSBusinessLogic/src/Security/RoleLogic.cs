/*
 * Serves the role tree in the same way as the function-group service, and decides page access for
 * roles and admin users. Access checks load the page URLs linked to a role code, and for admin
 * users also those granted to the user, then test each URL with UrlMatch until one matches.
 * UrlMatch compares paths ignoring case and requires each query parameter of the registered URL to
 * have the same value in the visited URL. Extra visited parameters are ignored.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security.Resources;
using TALRENIX.LMS.DataAccess.SQLServer;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 角色服务类（角色树及角色的页面访问权限）
    /// </summary>
    public class RoleLogic : NodeLogic
    {
        /// <summary>
        /// Static instances shared by all RoleLogic objects; pageUrlDal serves only the access
        /// checks.
        /// </summary>
        private static readonly RoleDataAccess DAL = new RoleDataAccess();
        private static readonly PageUrlDataAccess pageUrlDal = new PageUrlDataAccess();

        #region 重载Node操作方法

        public override Node GetNodeByID(int nodeID)
        {
            Node role = (Node)DAL.Query(nodeID);
            // An unknown role raises SecurityException with the ID in its message instead of
            // returning null.
            if (role == null) throw new Exceptions.SecurityException(string.Format(ExceptionResource.NotFoundRoleByIDException, nodeID));
            return role;
        }

        public override Node GetNodeByNodeCode(string nodeCode)
        {
            Node role = DAL.QueryByRoleCode(nodeCode);
            if (role == null) throw new Exceptions.SecurityException(string.Format(ExceptionResource.NotFoundRoleByRoleCodeException, nodeCode));
            return role;
        }

        protected override void doSave(Node node)
        {
            // NodeID 0 inserts a new role, and any other value updates one. Either failure is
            // rethrown as SecurityException that keeps the original as its inner exception.
            if (node.NodeID == 0)
            {
                try { DAL.Add(node); }
                catch (Exception ex) { throw new Exceptions.SecurityException(ExceptionResource.AddRoleException, ex); }
            }
            else
            {
                try { DAL.Update(node); }
                catch (Exception ex) { throw new Exceptions.SecurityException(ExceptionResource.UpdateRoleException, ex); }
            }
        }

        protected override void doRemove(Node node)
        {
            try { DAL.Delete(node); }
            catch (Exception ex) { throw new Exceptions.SecurityException(ExceptionResource.DeleteRoleException, ex); }
        }

        protected override Node[] doGetSubNodeIDList(int parentID, int[] stateFilter)
        {
            // The default filter gives " AND ParentID=7 AND State in (1) " for parent 7.
            // stateFilter must not be empty.
            return (Node[])DAL.Query(string.Format(" AND ParentID={0} AND State in ({1}) ", parentID, string.Join(",", Array.ConvertAll(stateFilter, state => state.ToString()))));
        }

        #endregion

        #region 页面访问权限

        /// <summary>
        /// 角色是否可访问该页面：角色的功能中有与之匹配的页面链接
        /// </summary>
        /// <param name="roleCode">角色代码</param>
        /// <param name="url">页面路径（不含应用程序路径）</param>
        public bool IsAllowAccessURL(string roleCode, string url)
        {
            // Array.Exists stops at the first registered URL that matches, and a role with no URLs
            // yields false.
            return Array.Exists(pageUrlDal.GetPageUrlsByRoleCode(roleCode), item => UrlMatch(item, url));
        }

        /// <summary>
        /// 管理用户是否可访问该页面：其角色的功能或单独授予他的功能中有与之匹配的页面链接
        /// </summary>
        /// <param name="roleCode">角色代码</param>
        /// <param name="userID">管理用户ID</param>
        /// <param name="url">页面地址（不含应用程序路径，可带查询串）</param>
        public bool IsAllowManageUserAccessURL(string roleCode, int userID, string url)
        {
            // Because || short-circuits, the user's own grants are queried only when the role
            // check fails.
            return IsAllowAccessURL(roleCode, url)
                || Array.Exists(pageUrlDal.GetPageUrlsByUserID(userID), item => UrlMatch(item, url));
        }

        /// <summary>
        /// 角色的功能列表（列PageURL、FunctionName、description）
        /// </summary>
        /// <param name="roleCode">角色代码</param>
        /// <param name="functionType">功能类型 1:页面方法,2:控件方法</param>
        public DataTable GetFunctionListByRoleCode(string roleCode, int functionType)
        {
            // Passes 0 as the first argument and returns only the first table of the DataSet.
            return new SecurityDataAccess().GetFunctionByTeacher(0, roleCode, functionType).Tables[0];
        }

        /// <summary>
        /// 注册的页面链接与访问的地址是否匹配：路径相同（不区分大小写），
        /// 且注册链接中的每个查询参数在访问地址中取值相同。
        /// </summary>
        /// <param name="registerUrl">注册的页面链接，如"/Admin/Site/View.aspx?type=1"</param>
        /// <param name="url">访问的地址</param>
        public static bool UrlMatch(string registerUrl, string url)
        {
            // A null or empty value on either side never matches.
            if (string.IsNullOrEmpty(registerUrl) || string.IsNullOrEmpty(url))
                return false;
            // Only the registered URL is trimmed. Splitting at the first '?' keeps the rest,
            // including any further '?', as one query string.
            string[] register = registerUrl.Trim().Split(new char[] { '?' }, 2);
            // The visited URL is not trimmed, so leading or trailing spaces make its path differ.
            string[] access = url.Split(new char[] { '?' }, 2);
            // Paths compare ignoring case, so "/admin/site/view.aspx" matches
            // "/Admin/Site/View.aspx".
            if (!register[0].Equals(access[0], StringComparison.InvariantCultureIgnoreCase))
                return false;
            // A registered URL without '?' matches the same path with any query string or none.
            if (register.Length == 1)
                return true;
            NameValueCollection registerQuery = HttpUtility.ParseQueryString(register[1]);
            // A visited URL without a query parses as empty, so a registered parameter such as
            // type=1 then reads null and fails.
            NameValueCollection accessQuery = HttpUtility.ParseQueryString(access.Length > 1 ? access[1] : "");
            foreach (string key in registerQuery)
            {
                // Values are URL-decoded and compared ignoring case, and a repeated key reads as
                // its values joined by commas. For example, "/Admin/Site/View.aspx?type=1" matches
                // "/admin/site/view.aspx?type=1&id=9" but not "?type=2".
                if (!string.Equals(registerQuery[key], accessQuery[key], StringComparison.InvariantCultureIgnoreCase))
                    return false;
            }
            // Every parameter of the registered URL was found with an equal value.
            return true;
        }

        #endregion
    }
}
