/*
 * Lists the users recorded against one published item, whose ID arrives as SendObjectID in the
 * query string. The course name, title and check time from the query are shown as labels. The
 * first load HTML-encodes those values into the labels, stores the ID in ViewState and binds
 * gwFeedBack. The paging handlers clamp the requested page and rebind, because the grid's data is
 * fetched again on each change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_TeacherQuery_Bulletin_ReadUserInfoList : System.Web.UI.Page
{
    /// <summary>
    /// GridViewDisplay reads this on every paging postback; the unboxing getter throws if it was
    /// never set, which is why Page_Load stores 0 when the ID is absent.
    /// </summary>
    private int iSendObjectID
    {
        get {return (int)ViewState["SendObjectID"];}
        set {ViewState["SendObjectID"]=value;}
    }

    protected void Page_Load(object sender, EventArgs e)

    {
        if (!IsPostBack)
        {
            //引用文章的课程信息
            if (Request.QueryString["CourseName"] != null)
            {
                // The value is URL-decoded and then HTML-encoded, so any markup in the title or
                // course name shows as text.
                lblCourseName.Text = Server.HtmlEncode(Server.UrlDecode(Request.QueryString["CourseName"]));
            }
            //引用文章的标题
            if (Request.QueryString["MainHead"] != null)
            {
                lblMainHead.Text = Server.HtmlEncode(Server.UrlDecode(Request.QueryString["MainHead"]));
            }
            //文章发布的时间
            if (Request.QueryString["CheckTime"] != null)
            {
                // CheckTime is shown HTML-encoded but not URL-decoded.
                lblCheckTime.Text = Server.HtmlEncode(Request.QueryString["CheckTime"]);
            }
            //文章的发布ID
            if (Request.QueryString["SendObjectID"] != null)
            {
                // int.Parse throws FormatException for a non-numeric SendObjectID.
                iSendObjectID = int.Parse(Request.QueryString["SendObjectID"]);
                GridViewDisplay();
            }
            else
            {
                // Without an ID the grid is not bound on first load.
                iSendObjectID = 0;
            }

            // The click posts back only if the client function PageBack returns true.
            this.btnBack.Attributes.Add("OnClick", "return PageBack()");
        }
    }

    private void GridViewDisplay()
    {
        ArticleLogic clsarticle = new ArticleLogic();
        gwFeedBack.DataSource = clsarticle.getReadUserInfoListBySendObjectID(iSendObjectID);
        gwFeedBack.DataBind();
    }

    protected void gwFeedBack_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView senderGridView = (GridView)sender;
        int pageIndex = 0;
        // A page index of -1 is handled as a jump typed into the pager's PageGoIndexArticle box,
        // which counts from 1: typing 3 selects index 2.
        if (e.NewPageIndex == -1)
        {
            GridViewRow pager = senderGridView.BottomPagerRow;
            if (pager != null)
            {
                TextBox pageGo = (TextBox)pager.FindControl("PageGoIndexArticle");
                if (pageGo != null)
                {
                    if (int.TryParse(pageGo.Text, out pageIndex))
                    {
                        pageIndex--;
                    }
                    else
                    {
                        // Non-numeric input cancels the change and rebinds the current page.
                        e.Cancel = true;
                        GridViewDisplay();
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    GridViewDisplay();
                    return;
                }
            }
        }
        else
        {
            pageIndex = e.NewPageIndex;
        }

        // Clamps into range: with 7 pages, typing 50 gives index 6 and typing 0 gives -1, which
        // becomes 0.
        pageIndex = (pageIndex < 0) ? 0 : pageIndex;
        pageIndex = (pageIndex >= senderGridView.PageCount) ? senderGridView.PageCount - 1 : pageIndex;
        senderGridView.PageIndex = pageIndex;
    }


    protected void gwFeedBack_PageIndexChanged(object sender, EventArgs e)
    {
        // Rebinds after the new PageIndex is set, because the data source is not kept between
        // postbacks.
        GridViewDisplay();
    }


}
