/*
 * Handles paging for a GridView whose pager can also ask for a typed page number. The target index
 * is always clamped to the grid's page range.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Tb_b_TitleType_Default : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridViewCmsCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView sourceGrid = (GridView)sender;
        int value = 0;
        // NewPageIndex -1 marks a typed go-to request. The 1-based number in
        // PageGoIndexTb_b_TitleType becomes 0-based, and unparsable text or a missing box cancels
        // the page change.
        if (e.NewPageIndex == -1)
        {
            GridViewRow bottomGridViewRow = sourceGrid.BottomPagerRow;
            // Without a bottom pager row, value stays 0 and the grid moves to the first page.
            if (bottomGridViewRow != null)
            {
                TextBox pageGoIndexTextBox = (TextBox)bottomGridViewRow.FindControl("PageGoIndexTb_b_TitleType");
                if (pageGoIndexTextBox != null)
                {
                    if (int.TryParse(pageGoIndexTextBox.Text, out value))
                    {
                        value--;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        else
        {
            value = e.NewPageIndex;
        }
        // Clamps the index to 0..PageCount-1. With 5 pages, typing 9 gives 8 and then 4; typing 0
        // gives -1 and then 0.
        value = value < 0 ? 0 : value;
        value = value >= sourceGrid.PageCount ? sourceGrid.PageCount - 1 : value;
        sourceGrid.PageIndex = value;
    }
}
