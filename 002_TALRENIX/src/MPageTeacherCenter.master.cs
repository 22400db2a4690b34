/*
 * Master page for teacher-center pages. Init requires a logged-in Teacher and then runs
 * IsAllowTeacherAccessURL for the current page. Load sets the page title to
 * WebUtility.TeacherPageTitle, replacing any title the content page set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public class MasterPages_MPageTeacherCenter : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected Open.Foundation.Controls.SitePath SitePath1;
    protected Ascx_Hoteline Hoteline1;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected Ascx_MasterPageFooter MasterPageFooter1;

    protected void Page_Init(object sender, EventArgs e)
    {
       
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Teacher);
        // Runs after the login check, so the URL check always sees a logged-in teacher.
        SecurityUtility.IsAllowTeacherAccessURL(Page);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = WebUtility.TeacherPageTitle;
    }
}
