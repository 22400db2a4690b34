/*
 * On every request, sets the page title from the kjbname application setting. A missing key yields
 * a null title.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class StudentCenter_kjbCourseWare_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Title = ConfigurationManager.AppSettings["kjbname"];
    }
}
