/*
 * Reorders the reports within one root category on an admin list. Each row's up and down image
 * buttons carry the report Guid in their ToolTip. A click loads that report, finds the report in
 * the same RootId at the neighbouring OrderId, and saves copies of both with their OrderId values
 * exchanged. After a swap, the page redirects to itself with the same RootID so the list shows the
 * new order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.BusinessLogic.LMSReports;
using TALRENIX.LMS.DataAccess.SQLServer.LMSReports;
/// <summary>
/// 响应改跳转报表列表
/// </summary>
public partial class LMSReports_ReportListByID : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        Guid ReportSourceListID = new Guid(ib.ToolTip);
        ReportResourceListLogic rslogic = new ReportResourceListLogic();
        ReportResourceList rlist = new ReportResourceList();
        rlist = rslogic.GetById(ReportSourceListID);
        // OrderId 1 is the top position, so a report there is not moved up.
        if (rlist.OrderId != 1)
        {
            // Copies every field into a new entity with OrderId one lower; for example, 3 becomes
            // 2, and the neighbour at 2 is later saved as 3.
            ReportResourceList rlistup = new ReportResourceList();
            rlistup.Description = rlist.Description;
            rlistup.OrderId = rlist.OrderId - 1;
            rlistup.PostUrl = rlist.PostUrl;
            rlistup.RootId = rlist.RootId;
            rlistup.SourceId = rlist.SourceId;
            rlistup.SourceName = rlist.SourceName;
            rlistup.State = rlist.State;
            rlistup.SourceGroup = rlist.SourceGroup;
            ReportResourceList reportup = new ReportResourceList();
            ReportResourceList rldown = rslogic.GetReportSourceByOrderId(rlistup.RootId, rlistup.OrderId);
            // If no report holds the target position, nothing is saved and no redirect happens.
            if (rldown != null)
            {
                reportup.Description = rldown.Description;
                reportup.OrderId = rldown.OrderId + 1;
                reportup.PostUrl = rldown.PostUrl;
                reportup.RootId = rldown.RootId;
                reportup.SourceId = rldown.SourceId;
                reportup.SourceName = rldown.SourceName;
                reportup.State = rldown.State;
                reportup.SourceGroup = rldown.SourceGroup;
                // Both saves are made before the redirect, because Response.Redirect ends the
                // response and nothing after it runs.
                rslogic.Save(rlistup);
                rslogic.Save(reportup);
                Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportListByID.aspx?RootID=" + Request.QueryString["RootID"]);
            }
        }
    }

    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        Guid ReportSourceListID = new Guid(ib.ToolTip);
        ReportResourceListLogic rslogic = new ReportResourceListLogic();
        ReportResourceList rlist = new ReportResourceList();
        rlist = rslogic.GetById(ReportSourceListID);
        ReportResourceList rlistdown = new ReportResourceList();
        rlistdown.Description = rlist.Description;
        // Moving down targets OrderId + 1, and the report found there is saved with OrderId - 1;
        // for example, positions 4 and 5 become 5 and 4.
        rlistdown.OrderId = rlist.OrderId + 1;
        rlistdown.PostUrl = rlist.PostUrl;
        rlistdown.RootId = rlist.RootId;
        rlistdown.SourceId = rlist.SourceId;
        rlistdown.SourceName = rlist.SourceName;
        rlistdown.State = rlist.State;
        rlistdown.SourceGroup = rlist.SourceGroup;
        ReportResourceList reportdown = new ReportResourceList();
        ReportResourceList rlistup = new ReportResourceList();
        rlistup = rslogic.GetReportSourceByOrderId(rlistdown.RootId, rlistdown.OrderId);
        // The swap is skipped when the fetched neighbour has OrderId 0.
        if (rlistup.OrderId != 0)
        {
            reportdown.Description = rlistup.Description;
            reportdown.OrderId = rlistup.OrderId - 1;
            reportdown.PostUrl = rlistup.PostUrl;
            reportdown.RootId = rlistup.RootId;
            reportdown.SourceId = rlistup.SourceId;
            reportdown.SourceName = rlistup.SourceName;
            reportdown.State = rlistup.State;
            reportdown.SourceGroup = rlistup.SourceGroup;
            rslogic.Save(rlistdown);
            rslogic.Save(reportdown);
            Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportListByID.aspx?RootID=" + Request.QueryString["RootID"]);
        }
    }
}
