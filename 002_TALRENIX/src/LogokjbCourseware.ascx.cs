/*
 * Courseware logo control whose strName is read from the "kjbname" app setting when the control is
 * constructed. strName is null if that setting is absent.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Ascx_LogokjbCourseware : System.Web.UI.UserControl
{
    protected string strName = ConfigurationManager.AppSettings["kjbname"];
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
