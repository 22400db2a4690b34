/*
 * The pager control is given the grid and QueryData in OnInit on every request. QueryData fetches
 * one page of search results and the total count. Search restarts paging at page 1. Promulgate
 * gathers the checked rows' IDs into a comma list and publishes them in one call, with the
 * administrator and the current time.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;

/// <summary>
/// Publishes the coursewares that the administrator checks among those that the search conditions
/// find to the course of the link (courseid).
/// </summary>
public partial class Admin_CoursewareManager_Promulgate_PromulgateForCourse : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Registering in OnInit, postbacks included, lets PageSet bind on first load and rebind
        // when the page changes.
        PageSet1.pageInit(gw_Courseware, QueryData);
    }

    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        Rs_e_CoursewareLogic logic = new Rs_e_CoursewareLogic();
        // The pager counts pages from 1, the logic rows from 0.
        DataTable dt = logic.GetPagedList((pageIndex - 1) * pageSize, pageSize, "", CwSearchCond1.Params);
        // The total sets the number of pages on the pager bar.
        total = logic.GetRowCount(0, pageSize, "", CwSearchCond1.Params);
        return new PageDataSourceProvider(dt, pageIndex, pageSize).PageDataSource;
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    protected void btnPromulgate_Click(object sender, EventArgs e)
    {
        string coursewareIDs = string.Empty;
        // Only rows of the page now shown can be checked, because the grid holds just that page.
        foreach (GridViewRow row in gw_Courseware.Rows)
        {
            if (((CheckBox)row.FindControl("chk_select")).Checked)
            {
                // For example, ticking IDs 12 and 15 gives "12,15".
                coursewareIDs += (coursewareIDs.Length == 0 ? "" : ",") + gw_Courseware.DataKeys[row.RowIndex].Values["CoursewareID"].ToString();
            }
        }
        if (coursewareIDs.Length == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要发布的课件！');</script>");
            return;
        }
        new Rs_r_CoursewarePromulgateLogic().BatchPromulgateByCourseId(Convert.ToInt32(Request.QueryString["courseid"]), coursewareIDs,
            WebSession.Administrator.UserID, WebSession.Administrator.RealName, DateTime.Now);
        ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('发布成功！');</script>");
    }
}
