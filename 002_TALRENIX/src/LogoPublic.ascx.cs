/*
 * Public logo user control with no load logic. This class never changes strLogo from
 * "systemlogoSt999999", and it never fills LiteralPlatformName.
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

public class Ascx_LogoPublic : System.Web.UI.UserControl
{
    protected Literal LiteralPlatformName;
    protected string strLogo = "systemlogoSt999999";
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
