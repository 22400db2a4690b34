/*
 * Lists articles of kind "C02" for the course in the CourseID query value, passing RowCount as a
 * cap. When the number of returned rows equals a nonzero cap, the grid footer becomes one
 * right-aligned cell. That cell links to LearningDataAllList.aspx for the same course. Each data
 * row shows its 1-based position in the first cell.
 */
using System.Web;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
/*
 * 页面名称：学习资料 
 */

public partial class StudentCenter_LearningData_LearningDataList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only when some query key is present, and on postbacks too. A missing CourseID
        // becomes 0, since Convert.ToInt32 of a null string returns 0.
        if (Request.QueryString.HasKeys())
        {
            int courseID = Convert.ToInt32(Request.QueryString["CourseID"]);
            int rowCount = 0;
            if(Request.QueryString["RowCount"] != null)
                rowCount = Convert.ToInt32(Request.QueryString["RowCount"]);

            TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic articlelogic
                = new TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic();
            System.Data.DataTable dt = articlelogic.GetArticleByCourseID(courseID, "C02", rowCount);
            // A full result suggests there may be more rows. For example, RowCount 5 with 5 rows
            // shows the link, while 4 rows do not, and RowCount 0 never shows it.
            if (dt.Rows.Count == rowCount && rowCount != 0)
            {
                // ShowFooter must be set before DataBind. Otherwise FooterRow would not be
                // created, and the footer code after binding would have no row to change.
                gw_Article.ShowFooter = true ;
            }

            gw_Article.DataSource = dt;
            gw_Article.DataBind();
            if (dt.Rows.Count == rowCount && rowCount != 0)
            {
                TableCell tc = new TableCell();
                // The single replacement cell spans every footer column, so the link sits alone
                // across the grid's full width.
                tc.ColumnSpan = gw_Article.FooterRow.Cells.Count;

                tc.Text = "<a href=\"LearningDataAllList.aspx?CourseID=" +
                    courseID.ToString() + "\" target=\"_Blank\">更多.....</a>";
                tc.HorizontalAlign = HorizontalAlign.Right;

                gw_Article.FooterRow.Cells.Clear();
                gw_Article.FooterRow.Cells.Add(tc);
                gw_Article.FooterStyle.BackColor =System.Drawing.Color.White;
                gw_Article.FooterStyle.ForeColor =System.Drawing.Color.Black;
            }
        }
    }

    protected void gw_Article_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Overwrites the first cell with RowIndex + 1, so the first data row reads 1.
            e.Row.Cells[0].Text = System.Convert.ToString(e.Row.RowIndex + 1);
        }
    }
}
