/*
 * Master page for teacher pop-ups with a header, content area and footer; it has no login check
 * and an empty Load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class MasterPages_MpageTeacherPopup : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected Ascx_HeaderTeacher HeaderTeacher1;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected Ascx_MasterPageFooter MasterPageFooter1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
