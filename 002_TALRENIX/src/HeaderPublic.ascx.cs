/*
 * Public header user control with an empty load handler. It declares a banner, a platform-name
 * literal and strLogo for the markup, and nothing in this class changes strLogo's default of
 * "systemlogoOpen".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessEntities.User;

public class Ascx_HeaderPublic : System.Web.UI.UserControl
{
    protected UserControl Banner1;
    protected Literal LiteralPlatformName;
    protected string strLogo = "systemlogoOpen";

    protected void Page_Load(object sender, EventArgs e)
    {
    }



}
