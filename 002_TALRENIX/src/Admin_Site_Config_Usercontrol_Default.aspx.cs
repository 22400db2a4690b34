/*
 * Code-behind for a page whose only work is to bind UserControl1 to a bare placeholder object in
 * MuliView mode on each load, postbacks included, since no IsPostBack check guards it.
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
public class Admin_Site_Config_Usercontrol_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected Content PageContent;
    protected Admin_Site_Config_Usercontrol_UserControl UserControl1;

    protected void Page_Load(object sender, EventArgs e)
    {
        UserControl1.BindFromData(new object(), TALRENIX.LMS.Controls.Public.ViewMode.MuliView);
    }
}
