/*
 * Reads the signed-in administrator's role code from WebSession during page init, before load and
 * control events run.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class Adminr_Left : System.Web.UI.Page
{
    protected void Page_Init(object sender, EventArgs e)
    {
        string roleCode = WebSession.Administrator.MapRole.RoleCode;
    }
}
