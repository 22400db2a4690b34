/*
 * Master page for partner pages. It hides the Navigator element on the partner default and login
 * pages and leaves all other pages unchanged. Its Init, Load and click handlers have empty bodies.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.WebBase;

public class MasterPages_MPagePartnerCenter : System.Web.UI.MasterPage
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected HtmlGenericControl Navigator;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected PlaceHolder Content;

    protected void Page_Init(object sender, EventArgs e)
    {
    }

    protected override void OnPreRender(EventArgs e)
    {
        // IndexOf matches the fragment anywhere in the request path and ignores case, so
        // "/partner/LOGIN.aspx" also hides the navigator.
        if (Request.Path.IndexOf("/Partner/default.aspx", StringComparison.InvariantCultureIgnoreCase) != -1 ||
            Request.Path.IndexOf("/Partner/login.aspx",StringComparison.InvariantCultureIgnoreCase)!=-1)
        {
            Navigator.Visible = false;
        }
        // Base OnPreRender still runs after the visibility change, so the PreRender event is
        // raised as usual.
        base.OnPreRender(e);
    }

    protected override void OnInit(EventArgs e)
    {
    }
    protected void ltnCourseBBS_Click(object sender, EventArgs e)
    {
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
