/*
 * Redirects the logged-in user to the address pattern in the askUrl app setting, filling {0} with
 * the login name and {1} with MD516 of the login name joined to MD516 of the stored password.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using TALRENIX.LMS.WebBase;

public class InterFace_ask_LoginAsk : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        string loginName = WebSession.User.LoginName;

        string encodeString = SecurityUtility.MD516(WebSession.User.LoginName + SecurityUtility.MD516(WebSession.User.PassWord));

        Response.Redirect(string.Format(ConfigurationManager.AppSettings["askUrl"], loginName, encodeString));
    }
}
