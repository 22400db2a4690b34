/*
 * Points Dispatcher1 at the app-relative Tb_r_QueryPublishObject controls folder on every request,
 * postbacks included, so that it resolves its controls from that path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.WebBase;

public partial class Admin_Inquiry_Tb_r_QueryPublishObject_Dispatcher : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Dispatcher1.ControlsPath = "~/Admin/Inquiry/Tb_r_QueryPublishObject/Controlers";
    }
}
