/*
 * Bare master page with one form and one content area, no access check and an empty Load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class MasterPages_MasterPageTest : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected ContentPlaceHolder ContentPlaceHolder1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
