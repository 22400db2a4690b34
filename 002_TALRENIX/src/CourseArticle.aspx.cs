/*
 * Lists the current user's articles for one course and column, on the first request only, and only
 * when CourseID and ColumnCode are both in the query string. An empty result gets one blank row so
 * the grid still renders. The IsEmpty flag is set before DataBind so that gw_Article_RowDataBound
 * can replace that row with a single message cell. After binding, the footer becomes one spanning
 * cell with a link to Article.aspx, for adding an article to the same column and course.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.WebBase;
using System.Drawing;

public partial class TeacherCenter_ArticlePublish_CourseArticle : System.Web.UI.Page
{
    /// <summary>
    /// Set in Page_Load before DataBind and read by gw_Article_RowDataBound while DataBind runs, so
    /// those two steps must keep this order.
    /// </summary>
    bool IsEmpty = false;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString.HasKeys() && Request.QueryString["CourseID"] != null && Request.QueryString["ColumnCode"] != null)
            {
                // Convert.ToInt32 throws if CourseID is not a number.
                int courseID = Convert.ToInt32(Request.QueryString["CourseID"]);
                ArticleLogic logic = new ArticleLogic();

                // The query is filtered by the current login name, the course ID and the raw
                // ColumnCode value.
                DataTable dt = logic.GetArticlesByTeacherCourse(WebSession.User.LoginName, courseID, Request.QueryString["ColumnCode"]);

                gw_Article.ShowFooter = true;
                if (dt.Rows.Count == 0)
                {
                    //如果数据集为空，需要增加一行数据，让表头能够显示出来 
                    dt.Rows.Add(dt.NewRow());
                    IsEmpty = true;
                }
                gw_Article.DataSource = dt;
                gw_Article.DataBind();
                
                //定义一个新的TableCell
                TableCell cell = new TableCell();
                //设置单元格的列跨度与初始化的GridView的Footer行起始列数相同
                cell.ColumnSpan = gw_Article.FooterRow.Cells.Count;
                //设置单元格的显示文本
                cell.Text = "<a href=\"Article.aspx?ArticleColumn=" + HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(Request.QueryString["ColumnCode"])) + "&amp;CourseID=" + courseID.ToString() + "\" class='btn4' target='_blank'>增加</a>";
                cell.HorizontalAlign = HorizontalAlign.Center;
                //清除GridView.FooterRow中创建的多余的Cell
                gw_Article.FooterRow.Cells.Clear();
                //将创建的Cell放到GridView.FooterRow中
                gw_Article.FooterRow.Cells.Add(cell);
                //设置GridView.FooterRow的样式
                gw_Article.FooterStyle.BackColor = Color.White;
                gw_Article.FooterStyle.ForeColor = Color.Black;
            }
        }
    }

    protected void gw_Article_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if (IsEmpty)
            {
                // Covers the whole row with one cell, so the blank row added in Page_Load shows a
                // message instead of empty columns.
                TableCell cell = new TableCell();
                cell.ColumnSpan = e.Row.Cells.Count;
                cell.Text = "没有任何记录！";
                cell.HorizontalAlign = HorizontalAlign.Center;
                e.Row.Cells.Clear();
                e.Row.Cells.Add(cell);
            }
            else
            {
                // Writes a 1-based row number into the first cell; for example, RowIndex 0 shows
                // 1.
                e.Row.Cells[0].Text = Convert.ToString(e.Row.RowIndex + 1);
            }
        }
    }
}
