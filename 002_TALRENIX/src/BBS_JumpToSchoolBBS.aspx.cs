/*
 * Builds a script that fills the page's username and password fields with the current session
 * user's login name and password, and exposes it through JScript for the page markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_BBS_JumpToSchoolBBS : System.Web.UI.Page
{
    private const string ScriptFormat = "<script language=\"javascript\" type=\"text/javascript\">document.getElementById(\"username\").value=\"{0}\";document.getElementById(\"password\").value=\"{1}\";</script>";
    protected string JScript = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // JavaScriptStringEncode escapes quotes and backslashes, so each value stays inside its
        // double-quoted literal in the script.
        JScript = string.Format(ScriptFormat, HttpUtility.JavaScriptStringEncode(WebSession.User.LoginName), HttpUtility.JavaScriptStringEncode(WebSession.User.UserPassword));
    }
}
