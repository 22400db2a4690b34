/*
 * Master page for learning-center pages. Access depends only on the SolrarixLcenterCode session
 * value being present, with no user-type check. Every load adds a P3P header.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class MasterPages_MasterPageLcenter : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected Open.Foundation.Controls.SitePath SitePath1;
    protected Ascx_Hoteline Hoteline1;
    protected ContentPlaceHolder ContentPlaceHolder1;

    protected void Page_Init(object sender, EventArgs e)
    {
        // A null value covers both a missing login and an expired session, so both raise the same
        // error.
        if (Session["SolrarixLcenterCode"] == null)
        {
            Exception ex = new Exception("您没有访问权限，或者页面超时，请重新登录！");
            throw (ex);
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Adds a P3P compact policy header to each response this master serves.
        Response.AddHeader("P3P", "CP=CAO PSA OUR");
    }
}
