/*
 * Teacher header user control that sets strUserName and two BBS addresses for the markup on every
 * load, postbacks included. BBSUrl targets the course forum when a CourseID query value is
 * present, and the BBS main page otherwise. OpenBBSUrl always targets the open-BBS jump page with
 * cmd=main and an empty parm.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.User;
public class Ascx_HeaderTeacher : System.Web.UI.UserControl
{
    protected string strUserName = "";
    protected string BBSUrl = "";
    protected string OpenBBSUrl = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        strUserName = WebSession.User.LoginName;

        if (Request.QueryString["CourseID"] != null)
        {
            // Server.UrlEncode keeps characters such as & or spaces in the CourseID from breaking
            // the query string.
            BBSUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "forum", Server.UrlEncode(Request.QueryString["CourseID"]), WebUtility.AppPath);
        }
        else
        {
            BBSUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
        }
        OpenBBSUrl = string.Format("{2}/BBS/JumpToOpenBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
    }

}
