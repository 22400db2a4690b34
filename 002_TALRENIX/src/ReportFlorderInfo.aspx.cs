/*
 * Once the ObjectDataSource update finishes, this edit page sends the user back to the report root
 * list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.LMSReports;

public partial class LMSReports_ReportFlorderInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void ObjectDataSource1_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {

    }
    /// <summary>
    /// The redirect happens whether or not e.Exception is set, so an update error also leaves the
    /// page.
    /// </summary>
    protected void ObjectDataSource1_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportRootList.aspx");
    }
}
