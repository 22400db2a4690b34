/*
 * Shows score rank rows from an object data source. As each data row binds, it writes into that
 * row a running total of student count and rank percent.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.OfflineHw;

public class TeacherCenter_OfflineHw_UCHwScoreRank : System.Web.UI.UserControl
{
    protected ObjectDataSource ObjectDataSourceScoreRank;
    protected GridView GridViewScoreRank;
    protected Label LabelRankPercent;
    protected Label LabelStudentCountSum;

    /// <summary>
    /// Running totals that start at 0 for each request, since the control is created anew per
    /// request.
    /// </summary>
    private int studentCount = 0;
    private int studentPercent = 0;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridViewScoreRank_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Both columns are cast straight to int. Rows with counts 3 and 5 and percents 10 and
            // 20 show '3人，10%' and then '8人，30%'.
            studentCount += (int)drv["StudentCount"];
            studentPercent += (int)drv["RankPercent"];

            Label lblStudentCount = (Label)e.Row.FindControl("LabelStudentCountSum");
            lblStudentCount.Text = string.Format("{0}人，{1}%", studentCount, studentPercent);
        }
    }
}
