/*
 * Hosts the catalog type maintenance control. On every load, postbacks included, it binds the
 * control in manage mode with a placeholder object, since the manage path builds its list from
 * queries and never reads the model.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts; 
using TALRENIX.LMS.WebBase;

public class Admin_CMS_CatalogType_Default : BasePage
{
    protected Content PageContent;
    protected Admin_CMS_CatalogType_UserControl UserControl1;

    protected void Page_Load(object sender, EventArgs e)
    {
        UserControl1.BindFromData(new object(), TALRENIX.LMS.Controls.Public.ViewMode.Manage_Mode);
    }
}
