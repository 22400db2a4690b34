/*
 * Code-behind for a page that binds its template user control to a bare placeholder object in
 * MuliView mode on each load, with no IsPostBack check, so the binding repeats on postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
public class Admin_Site_Template_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected Content PageContent;
    protected Admin_Site_Template_UserControl UserControl1;

    protected void Page_Load(object sender, EventArgs e)
    {
        UserControl1.BindFromData(new object(), TALRENIX.LMS.Controls.Public.ViewMode.MuliView);
    }
}
