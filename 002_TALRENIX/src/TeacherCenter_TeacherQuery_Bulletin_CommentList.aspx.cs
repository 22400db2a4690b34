/*
 * Lists the comments for the SendObjectID given in the query string, binding them once on the
 * first request; without the parameter, the grid stays unbound. The back button's client handler
 * returns PageBack(), whose result decides whether the postback goes ahead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

public partial class TeacherCenter_TeacherQuery_Bulletin_CommentList : System.Web.UI.Page
{
    #region 主函数
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GridViewDisplay();

            btnBack.Attributes.Add("Onclick", "return PageBack()");
        }
    }
    #endregion

    #region 评论
    private void GridViewDisplay()
    {
        if (Request.QueryString["SendObjectID"] != null)
        {
            // Convert.ToInt32 throws FormatException for a non-numeric id.
            int iSendObjectID = Convert.ToInt32(Request.QueryString["SendObjectID"]);
            ArticleLogic objArticleLogic = new ArticleLogic();
            gwComments.DataSource = objArticleLogic.getCommentsBySendObjectID(iSendObjectID);
            gwComments.DataBind();
        }
    }
    #endregion
}
