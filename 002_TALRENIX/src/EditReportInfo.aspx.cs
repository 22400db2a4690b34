/*
 * After the ObjectDataSource reports an update, this looks up the edited resource again from the
 * SourceID query value and redirects to the report list for that resource's root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.LMSReports;
using TALRENIX.LMS.BusinessEntities.LMSReports;

public partial class LMSReports_EditReportInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void ObjectDataSource1_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // This throws if SourceID is missing or is not a GUID, because the redirect needs the
        // resource's RootId.
        Guid sourceID = new Guid(Request.QueryString["SourceID"]);
        ReportResourceList rl = new ReportResourceList();
        ReportResourceListLogic rll = new ReportResourceListLogic();
        rl = rll.GetById(sourceID);
        Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportListByID.aspx?RootID=" + rl.RootId.ToString());
    }
}
