/*
 * Header user control for student pop-up pages. It has no load logic and only references the
 * student logo control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public class Ascx_HeaderStudentPopup : System.Web.UI.UserControl
{
    protected Ascx_LogoStudent LogoStudent1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
