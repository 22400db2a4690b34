/*
 * Footer user control that builds two statistics URLs for the markup, on first load only.
 * strServerUrl fills WebUtility.UserStatUrl with the URL-encoded login name, the current user
 * type, and the request path and query with the application path removed. strLogUrl fills
 * WebUtility.LogStatUrl with the server's machine name and the student card number.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public class Ascx_MasterPageFooter : System.Web.UI.UserControl
{
    protected string strServerUrl;
    protected string strLogUrl;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Path example: AppPath "/lms" with request "/lms/a.aspx?x=1" gives "/a.aspx?x=1". Replace
        // removes every occurrence of AppPath, not just the leading one.
        if (!this.IsPostBack)
        {
            ////用户统计             
            strServerUrl = string.Format(WebUtility.UserStatUrl
                , Server.UrlEncode(WebSession.User.LoginName)
                , WebSession.CurrentUserType
                , String.IsNullOrEmpty(WebUtility.AppPath) ? HttpContext.Current.Request.Url.PathAndQuery.ToString() : HttpContext.Current.Request.Url.PathAndQuery.ToString().Replace(WebUtility.AppPath, "")
                );
            // Only students get strLogUrl; for other user types it stays null.
            if (WebSession.CurrentUserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student )
            {
                strLogUrl = string.Format(WebUtility.LogStatUrl
                , Server.MachineName
                , WebSession.Student.OpenStudentCardNo);
            }
        }
    }
}
