/*
 * Reorders report root categories on an admin list by exchanging OrderId values between
 * neighbours. The clicked button's ToolTip holds the category Guid. The category is loaded, the
 * one at the adjacent OrderId is looked up, and both are saved as new entities with their
 * positions swapped before the page redirects to itself.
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
/// 报表分类
/// </summary>
public partial class LMSReports_ReportRootList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        Guid ReportRootGuid = new Guid(ib.ToolTip);
        ReportRootListDataAccess rrlDataAccess = new ReportRootListDataAccess();
        ReportRootList rrlDataEntity = rrlDataAccess.GetById(ReportRootGuid);
        // OrderId 1 is the first position, so moving up stops there.
        if (rrlDataEntity.OrderId != 1)
        {
            ReportRootList movedRoot = new ReportRootList();
            // For example, a category at 4 is saved at 3, and the category found at 3 is saved at
            // 4.
            movedRoot.OrderId = rrlDataEntity.OrderId - 1;
            movedRoot.RootID = rrlDataEntity.RootID;
            movedRoot.RootName = rrlDataEntity.RootName;
            movedRoot.State = rrlDataEntity.State;
            ReportRootList displacedRoot = new ReportRootList();
            ReportRootList neighbourRoot = new ReportRootList();
            // GetByOrderId takes no parent key, so positions are counted across all root
            // categories.
            neighbourRoot = rrlDataAccess.GetByOrderId(movedRoot.OrderId);
            displacedRoot.OrderId = neighbourRoot.OrderId + 1;
            displacedRoot.RootID = neighbourRoot.RootID;
            displacedRoot.RootName = neighbourRoot.RootName;
            displacedRoot.State = neighbourRoot.State;
            // Each saved entity carries just OrderId, RootID, RootName and State, as set above.
            rrlDataAccess.Save(movedRoot);
            rrlDataAccess.Save(displacedRoot);
            Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportRootList.aspx");
        }

    }

    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        Guid ReportRootGuid = new Guid(ib.ToolTip);
        ReportRootListDataAccess rrlDataAccess = new ReportRootListDataAccess();
        ReportRootList rrlDataEntity = rrlDataAccess.GetById(ReportRootGuid);
        ReportRootList movedRoot = new ReportRootList();
        // Moving down targets OrderId + 1, and the two saves are made only when a category exists
        // there; for example, positions 2 and 3 become 3 and 2.
        movedRoot.OrderId = rrlDataEntity.OrderId + 1;
        movedRoot.RootID = rrlDataEntity.RootID;
        movedRoot.RootName = rrlDataEntity.RootName;
        movedRoot.State = rrlDataEntity.State;
        ReportRootList displacedRoot = new ReportRootList();
        ReportRootList neighbourRoot = new ReportRootList();
        neighbourRoot = rrlDataAccess.GetByOrderId(movedRoot.OrderId);
        if (neighbourRoot != null)
        {
            displacedRoot.OrderId = neighbourRoot.OrderId - 1;
            displacedRoot.RootID = neighbourRoot.RootID;
            displacedRoot.RootName = neighbourRoot.RootName;
            displacedRoot.State = neighbourRoot.State;
            rrlDataAccess.Save(movedRoot);
            rrlDataAccess.Save(displacedRoot);
            Response.Redirect("~/TeacherCenter/LMSReports/Admin/ReportRootList.aspx");
        }
    }
}
