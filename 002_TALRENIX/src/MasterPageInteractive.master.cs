/*
 * Master page for interactive pages that declares a script manager, site path, hotline, content
 * area and footer; its Load does nothing and it makes no login check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class MasterPages_MasterPageInteractive : System.Web.UI.MasterPage
{
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected Open.Foundation.Controls.SitePath SitePath1;
    protected ScriptManager ScriptManager1;
    protected Ascx_Hoteline Hoteline1;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected Ascx_MasterPageFooterInteractive MasterPageFooterInteractive1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
