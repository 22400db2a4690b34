/*
 * Lists the comments of one article item. On the first load it reads the SendObjectID query value
 * and binds the result of ArticleLogic.getCommentsBySendObjectID to gwComments.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.BusinessLogic.ArticlePublish;

public partial class StudentCenter_CourseBulletin_CommentList : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Content Content1;
    protected System.Web.UI.WebControls.GridView gwComments;
    protected System.Web.UI.WebControls.Button ButtonClose;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GridViewDisplay();
        }
    }
    private void GridViewDisplay()
    {
        // Without SendObjectID the grid is not bound and renders empty; a non-numeric value makes
        // Convert.ToInt32 throw.
        if (Request.QueryString["SendObjectID"] != null)
        {
            int SendObjectID = Convert.ToInt32(Request.QueryString["SendObjectID"]);
            TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic article = new TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic();
            gwComments.DataSource = article.getCommentsBySendObjectID(SendObjectID);
            gwComments.DataBind();
        }
    }
}
