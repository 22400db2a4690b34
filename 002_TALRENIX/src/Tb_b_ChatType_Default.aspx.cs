/*
 * Backs the chat-type list page. It handles grid paging, including a jump to a typed page number,
 * and turns each row's status value into display text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Tb_b_ChatType_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void GridViewCmsCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView gv = (GridView)sender;
        int index = 0;

        // A NewPageIndex of -1 is handled as a jump to the 1-based page number typed into the
        // pager box, hence the decrement. A missing box or non-numeric text cancels the page
        // change. Without a bottom pager row, the index stays 0.
        if (e.NewPageIndex == -1)
        {
            GridViewRow gvr = gv.BottomPagerRow;
            if (gvr != null)
            {
                TextBox tb = (TextBox)gvr.FindControl("PageGoIndexTb_b_ChatType");
                if (tb != null)
                {
                    if (Int32.TryParse(tb.Text, out index))
                    {
                        index--;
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
            index = e.NewPageIndex;
        }

        // Clamps into range. For example, a typed 0 becomes -1 and then 0, and a typed 50 with
        // PageCount 5 becomes 4.
        index = index < 0 ? 0 : index;
        index = index >= gv.PageCount ? (gv.PageCount - 1) : index;

        gv.PageIndex = index;
    }
    protected void GridViewTb_b_ChatType_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        Label Label1 = (Label)(e.Row.FindControl("Label1"));
        if (Label1 != null)
        {
            // A status of "1" shows nothing, and any other value shows "停用".
            Label1.Text = (Label1.Text == "1") ? "" : "停用";
        }
    }
}
