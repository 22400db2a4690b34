/*
 * Student header user control that does its work on first load only. It stores the login name in
 * strUserName, builds BBSUrl for the markup and sets the digital-library link. BBSUrl targets the
 * course forum when a CourseID query value exists, and the BBS main page otherwise. Students whose
 * university code is "10001" get a fixed external forum address instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.BusinessEntities.Teaching;

public class Ascx_HeaderStudent : System.Web.UI.UserControl
{
    protected UserControl Banner1;
    protected Ascx_LogoStudent LogoStudent1;
    protected HyperLink hlDigitalLibrary;
    protected string strUserName = "";
    protected string BBSUrl = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.UserInfo User =WebSession.User;
             string universityCode =  WebSession.StudentSchoolInfomation.UniversityCode;
             
             strUserName = User.LoginName;
             if (Request.QueryString["CourseID"] != null)
             {
                 // The CourseID is URL-encoded before it goes into parm, so a CourseID of "C 1"
                 // becomes parm=C+1.
                 BBSUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "forum", Server.UrlEncode(Request.QueryString["CourseID"]), WebUtility.AppPath);
             }
             else {
                 BBSUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
             }
             // This check runs after the forum/main choice, so this address wins even when a
             // CourseID was given.
             if (universityCode == "10001") {
                 BBSUrl = "http://www.university.example/kclt/ltsm/lt.html";
             }
             hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, User.LoginName, "");
          
        }
        
    }
}
