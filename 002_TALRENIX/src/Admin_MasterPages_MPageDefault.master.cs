/*
 * Master page for admin pages. Before a content page builds its controls, it checks whether the
 * signed-in administrator's role may open the requested URL, and it puts a fixed prefix on every
 * page title. The error page and the default page skip the check. Any other page the role may not
 * open ends with a PageNotAuthorizedException.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.Security.Exceptions;
using TALRENIX.LMS.WebBase.Context;

public partial class Admin_MasterPages_MPageDefault : System.Web.UI.MasterPage
{
    /// <summary>
    /// A single RoleLogic instance is shared by all requests, because the field is static.
    /// </summary>
    private static RoleLogic m_SecurityLogic = new RoleLogic();

    protected void Page_Init(object sender, EventArgs e)
    {
        // Both exempt pages are compared case-insensitively with the app-relative path, so they
        // load without the role check.
        if (Request.AppRelativeCurrentExecutionFilePath.Equals("~/Admin/ErrorForm.aspx", StringComparison.InvariantCultureIgnoreCase))
            return;
        if (Request.AppRelativeCurrentExecutionFilePath.Equals("~/Admin/Default.aspx", StringComparison.InvariantCultureIgnoreCase))
            return;

        string url = Request.RawUrl;
        // Every occurrence of the application path is removed from the raw URL, and the query
        // string stays in. For example, "/app/Admin/X.aspx?id=1" with AppPath "/app" becomes
        // "/Admin/X.aspx?id=1".
        string accessURL = (WebUtility.AppPath == "" ? url : url.Replace(WebUtility.AppPath, ""));

        if(!m_SecurityLogic.IsAllowManageUserAccessURL(( WebSession.Administrator).MapRole.RoleCode, WebSession.Administrator.UserID, accessURL))
        {
               throw new PageNotAuthorizedException();
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        //这里加入赋值，设定Title
        Page.Title = "教师管理平台-" + Page.Title;
    }
}
