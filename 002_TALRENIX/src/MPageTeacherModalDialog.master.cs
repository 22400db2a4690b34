/*
 * Master page for teacher modal dialogs. Init requires a logged-in Teacher and then calls
 * IsAllowTeacherAccessURL for the page; Load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public class MasterPages_MPageTeacherModalDialog : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected ContentPlaceHolder ContentPlaceHolder1;

    protected void Page_Init(object sender, EventArgs e)
    {
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Teacher);
        SecurityUtility.IsAllowTeacherAccessURL(Page);
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
