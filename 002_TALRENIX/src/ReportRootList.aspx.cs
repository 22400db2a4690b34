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
/// 报表分类
/// </summary>
public partial class LMSReports_ReportRootList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Moves a report category one place up by swapping OrderId with the category above it.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        Guid ReportRootGuid = new Guid(ib.ToolTip);
        ReportRootListDataAccess rrlDataAccess = new ReportRootListDataAccess();
        ReportRootList rrlDataEntity = rrlDataAccess.GetById(ReportRootGuid);
        // OrderId 1 is the first category and cannot move up.
        if (rrlDataEntity.OrderId != 1)
        {
            ReportRootList rss = new ReportRootList();
            rss.OrderId = rrlDataEntity.OrderId - 1;
            rss.RootID = rrlDataEntity.RootID;
            rss.RootName = rrlDataEntity.RootName;
            rss.State = rrlDataEntity.State;
            ReportRootList rsss = new ReportRootList();
            ReportRootList rsss1 = new ReportRootList();
            // The category above is looked up by position alone, since categories have no parent.
            rsss1 = rrlDataAccess.GetByOrderId(rss.OrderId);
            // The displaced category takes the old position, e.g. 2 + 1 = 3.
            rsss.OrderId = rsss1.OrderId + 1;
            rsss.RootID = rsss1.RootID;
            rsss.RootName = rsss1.RootName;
            rsss.State = rsss1.State;
            rrlDataAccess.Save(rss);
            rrlDataAccess.Save(rsss);
            Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportRootList.aspx");
        }

    }

    /// <summary>
    /// Moves a category one place down by swapping OrderId with the category below it.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        Guid ReportRootGuid = new Guid(ib.ToolTip);
        ReportRootListDataAccess rrlDataAccess = new ReportRootListDataAccess();
        ReportRootList rrlDataEntity = rrlDataAccess.GetById(ReportRootGuid);
        ReportRootList rss = new ReportRootList();
        rss.OrderId = rrlDataEntity.OrderId + 1;
        rss.RootID = rrlDataEntity.RootID;
        rss.RootName = rrlDataEntity.RootName;
        rss.State = rrlDataEntity.State;
        ReportRootList rsss = new ReportRootList();
        ReportRootList rsss1 = new ReportRootList();
        rsss1 = rrlDataAccess.GetByOrderId(rss.OrderId);
        // Nothing is saved when there is no category at the next position, i.e. the last one
        // cannot move down.
        if (rsss1 != null)
        {
            // The category below moves up into the old position, e.g. 4 - 1 = 3.
            rsss.OrderId = rsss1.OrderId - 1;
            rsss.RootID = rsss1.RootID;
            rsss.RootName = rsss1.RootName;
            rsss.State = rsss1.State;
            rrlDataAccess.Save(rss);
            rrlDataAccess.Save(rsss);
            Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportRootList.aspx");
        }
    }
}
