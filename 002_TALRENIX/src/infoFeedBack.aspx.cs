/*
 * Shows and collects feedback for one sent article. The first request copies the course name,
 * headline and column name from the query string into labels, stores the login name and
 * SendObjectID in labels, and binds the existing feedback when an id is given. btnSave_Click
 * builds a feedback record from those labels and the text box, then adds it. On success, it clears
 * the box and rebinds the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

public partial class TeacherCenter_TeacherQuery_Bulletin_InfoFeedBack : System.Web.UI.Page
{
    #region 主函数
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseName"] != null)
            {
                // QueryString values are already decoded once, and UrlDecode decodes them again
                // before HTML-encoding for display. So a raw %2541 becomes %41 and then A, and an
                // encoded plus sign ends up as a space.
                lblCourseName.Text = Server.HtmlEncode(Server.UrlDecode(Request.QueryString["CourseName"]));
            }

            if (Request.QueryString["MainHead"] != null)
            {
                lblMainHead.Text = Server.HtmlEncode(Server.UrlDecode(Request.QueryString["MainHead"]));
            }

            if (Request.QueryString["ColumnName"] != null)
            {
                lblColumnName.Text = Server.HtmlEncode(Server.UrlDecode(Request.QueryString["ColumnName"]));
            }

            lblLoginName.Text = WebSession.User.LoginName; 
            // The label carries the id to btnSave_Click. If SendObjectID is absent or non-numeric,
            // Convert.ToInt32 there throws FormatException.
            lblSendObjectID.Text = Server.HtmlEncode(Request.QueryString["SendObjectID"]);
            if (Request.QueryString["SendObjectID"] != null)
            {
                GridViewDisplay();
            }
            btnSave.Attributes.Add("OnClick", "return check();");
        }
    }
    #endregion

    #region 评论
    private void GridViewDisplay()
    {
        int iSendObjectID = Convert.ToInt32(Request.QueryString["SendObjectID"]);
        ArticleLogic objArticleLogic = new ArticleLogic();
        gwFeedBack.DataSource = objArticleLogic.getFeedBackBySendObjectID(iSendObjectID); 
        gwFeedBack.DataBind();
    }
    #endregion

    #region 保存
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Tb_r_InfoFeedBack objTb_r_InfoFeedBack = new Tb_r_InfoFeedBack();
        Tb_r_InfoFeedBackLogic objTb_r_InfoFeedBackLogic = new Tb_r_InfoFeedBackLogic();
        objTb_r_InfoFeedBack.CreateMan = lblLoginName.Text;
        objTb_r_InfoFeedBack.CreateTime = DateTime.Now;
        objTb_r_InfoFeedBack.Proposal = txtProposal.Text;
        objTb_r_InfoFeedBack.SendObjectID = Convert.ToInt32(lblSendObjectID.Text);
        objTb_r_InfoFeedBackLogic.Add(objTb_r_InfoFeedBack);
        // A positive FeedBackID after Add counts as saved. GridViewDisplay then reads the id again
        // from the query string, which is still on the URL the form posts back to.
        if (objTb_r_InfoFeedBack.FeedBackID > 0)
        {
            txtProposal.Text = "";
            GridViewDisplay();
        }
    }
    #endregion

    #region 返回
    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("infoStatic.aspx");
    }
    #endregion
}
