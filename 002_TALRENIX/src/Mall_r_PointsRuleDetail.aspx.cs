/*
 * List page for points rule details, filtered by status. PageSet1 is bound to the grid with
 * Display, runs a query on the first load, and runs it again when btnSelect is clicked. Display
 * passes the ddlStatus value to the logic and pages the whole result in memory. Row commands
 * either delete a detail by its ID or change its status, and the grid is rebound afterwards.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Mall;
using TALRENIX.LMS.WebBase;

public partial class Admin_MallManage_Mall_r_PointsRuleDetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gvPointsRuleDetail, Display);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }
    private IList Display(int pageIndex, int pageSize, out int totalRecords)
    {
        Mall_r_PointsRuleDetailLogic pointRuleDetailLogic = new Mall_r_PointsRuleDetailLogic();
        // The status filter is read as an integer on each page request, so the pager always uses
        // the current drop-down value.
        DataTable dtPoints = pointRuleDetailLogic.GetAllPointsRuleDetail(Convert.ToInt32(ddlStatus.SelectedValue));
        totalRecords = dtPoints.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pds2 = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dtPoints, pageIndex, pageSize);
        return (pds2.PageDataSource);        
    }
    protected void gvPointsRuleDetail_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        Mall_r_PointsRuleDetailLogic pointRuleDetailLogic = new Mall_r_PointsRuleDetailLogic();
        switch (e.CommandName)
        {
            case "del":
                try
                {
                    pointRuleDetailLogic.Remove(Convert.ToInt32(e.CommandArgument.ToString()));
                    JsUtility.MessageBoxAndClose("积分策略明细删除成功", this.Page);  
                }
                catch
                {
                    // Any failure from Remove is reported with the same fixed message.
                    JsUtility.MessageBox("此积分策略明细在按日积分表中存在,不能删除！", this.Page);
                }
                break;
            case "up":
                // The "up" argument has the form "id,status". For example, "15,0" passes ID 15 and
                // status 0 to ModifyStatus.
                string[] ids = e.CommandArgument.ToString().Split(',');
                int id = Convert.ToInt32(ids[0]);
                int status = Convert.ToInt32(ids[1]);
                // The text of the row's "lbStart" link is reused in the confirmation message, so
                // the message names the action that button showed.
                LinkButton lb = (LinkButton)((Control)e.CommandSource).FindControl("lbStart");
                try
                {
                    pointRuleDetailLogic.ModifyStatus(id, status);
                    JsUtility.MessageBoxAndClose("已" + lb.Text, this.Page);
                }
                catch
                {
                   JsUtility.MessageBox("更改状态失败！", this.Page);
                }
                break;
        }
        // Rebinds the grid after every row command.
        PageSet1.dataBind();
    }
    protected void btnSelect_Click(object sender, EventArgs e)
    {
        // QueryChange runs the query again with the currently selected status.
        PageSet1.QueryChange();
    }
}
