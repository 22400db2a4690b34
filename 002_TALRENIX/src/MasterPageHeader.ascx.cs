/*
 * Master-page header user control that, on every load, gives the markup the current user type
 * name, the login name, a logo key and a BBS address. It sets the digital-library link on first
 * load only. BBSUrl targets the course forum when a CourseID query value is present, and the BBS
 * main page otherwise.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.Controls;

public class Ascx_MasterPageHeader : System.Web.UI.UserControl
{
    protected UserControl Banner1;
    protected HyperLink hlDigitalLibrary;
    protected HyperLink HyperLink1;
    protected string strUserName = "";
    protected string strUserType = "";
    protected string strLogo = "";
    protected string BBSUrl = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        UserTypeEnum userType = WebSession.CurrentUserType;
        // ToString yields the enum member's name, for example "Student".
        strUserType = userType.ToString();
        strUserName = WebSession.User.LoginName;       

        if (Request.QueryString["CourseID"] != null)
        {
            BBSUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "forum", Server.UrlEncode(Request.QueryString["CourseID"]),WebUtility.AppPath);
        }
        else
        {
            BBSUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
        }
        // Only students get strLogo, set to their university code; other user types keep the empty
        // string. Code "10001" also swaps BBSUrl for a fixed forum address, overriding the
        // CourseID choice above.
        if (userType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
        {
            strLogo= WebSession.StudentSchoolInfomation.UniversityCode;
            if (strLogo == "10001") {
                BBSUrl = "http://www.university.example/kclt/ltsm/lt.html";
            }
        }
        // Unlike the fields above, which are recomputed on every request, the link is set only
        // when the request is not a postback.
        if (!this.IsPostBack)
        {
           TALRENIX.LMS.BusinessEntities.User.UserInfo User =WebSession.User;
           hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, User.LoginName, "");
        }

    }
}
