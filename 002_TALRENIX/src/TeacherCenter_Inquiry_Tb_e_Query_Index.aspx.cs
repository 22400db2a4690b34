/*
 * Every request is sent on to Default.aspx, resolved relative to this page's folder, so this page
 * never renders itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class TeacherCenter_Inquiry_Tb_e_Query_Index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Response.Redirect("Default.aspx");
    }
}
