/*
 * Shows a published article to a user and takes comments on it. The first request reads
 * SendObjectID from the query string and the user id from the session, then records a click. It
 * then resolves the send record to its article and fills the labels and the column name. When the
 * article allows comments, it also fills the rating list and shows the comment panel. Both ids
 * live in view state for btnSave_Click, which stores the comment and sends the browser to
 * CommentList.aspx.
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

public partial class TeacherCenter_TeacherQuery_Bulletin_Bulletin : System.Web.UI.Page
{
    #region 类型绑定
    private int iSendObjectID
    {
        // Unboxing from view state throws if this is read before Page_Load has stored the value.
        get { return (int)ViewState["SendObjectID"]; }
        set { ViewState["SendObjectID"] = value; }
    }
    private int iUserID
    {
        get { return (int)ViewState["UserID"]; }
        set { ViewState["UserID"] = value; }
    }
    #endregion

    #region 主函数
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["SendObjectID"] != null)
            {
                // int.Parse throws on a non-numeric or out-of-range value. Without the parameter,
                // Response.End stops the request before anything is recorded.
                iSendObjectID = int.Parse(Request.QueryString["SendObjectID"]);
            }
            else
            {
                Response.End();
            }

            // Set before SetClickNum, which reads iUserID for the click record.
            iUserID = WebSession.User.UserID;
            // If the client-side Check call returns false, the save postback is cancelled.
            btnSave.Attributes.Add("Onclick", "return Check();");
            btnClose.Attributes.Add("OnClick", "window.close();");
            
            // This runs only on the first request, so each opening of the page adds one click
            // record while postbacks add none.
            SetClickNum();
            InitPageValue();

            // Posts across to CommentList.aspx, carrying the id in the query string that
            // CommentList reads.
            BtnView.PostBackUrl = "CommentList.aspx?SendObjectID=" + iSendObjectID;
        }
    }
    #endregion

    #region 设置点击数
    private void SetClickNum()
    {
        Tb_r_InfoClickRecordLogic objTb_r_InfoClickRecordLogic = new Tb_r_InfoClickRecordLogic();
        Tb_r_InfoClickRecord objTb_r_InfoClickRecord = new Tb_r_InfoClickRecord();
        objTb_r_InfoClickRecord.UserID = iUserID;
        objTb_r_InfoClickRecord.SentObjectID = iSendObjectID;
        objTb_r_InfoClickRecord.CreateTime = DateTime.Now;
        objTb_r_InfoClickRecord.UserType = WebSession.CurrentUserType.ToString();
        objTb_r_InfoClickRecordLogic.Add(objTb_r_InfoClickRecord);
    }
    #endregion

    #region 获取文章内容
    private void InitPageValue()
    {
        Tb_r_SendObject objTb_r_SendObject = new Tb_r_SendObject();
        Tb_r_SendObjectLogic objTb_r_SendObjectLogic = new Tb_r_SendObjectLogic();
        objTb_r_SendObject = objTb_r_SendObjectLogic.GetById(iSendObjectID);

        Tb_e_InfoLogic objInfoLogic = new Tb_e_InfoLogic();
        Tb_e_Info objTb_e_Info = new Tb_e_Info();
        // The send record supplies the article id used for this lookup.
        objTb_e_Info = objInfoLogic.GetById(objTb_r_SendObject.ArticleID);
        lblArticleContent.Text = objTb_e_Info.ArticleContent;
        lblBrief.Text = objTb_e_Info.Brief;
        lblCreateTime.Text = objTb_e_Info.CreateTime.ToString("yyyy年MM月dd日 HH:mm");
        lblOriginal.Text = objTb_e_Info.Original;
        lblAuthor.Text = objTb_e_Info.Author;
        lblMainHead.Text = HttpUtility.HtmlEncode(objTb_e_Info.MainHead);

        lblSubHead.Text = objTb_e_Info.SubHead;

        Tb_e_ArticleColumns objTb_e_ArticleColumns = new Tb_e_ArticleColumns();
        Tb_e_ArticleColumnsLogic objTb_e_ArticleColumnsLogic = new Tb_e_ArticleColumnsLogic();
        objTb_e_ArticleColumns = objTb_e_ArticleColumnsLogic.GetById(objTb_e_Info.ColumnCode);
        lblArticleColumn.Text = objTb_e_ArticleColumns.ColumnName;

        // The comment controls show only when IsComment equals the integer value of
        // IsCommentType.True; any other value hides the panel.
        if (objTb_e_Info.IsComment == Convert.ToInt32(IsCommentType.True))
        {
            Tb_e_CommentItem objTb_e_CommentItem = new Tb_e_CommentItem();
            Tb_e_CommentItemLogic objTb_e_CommentItemLogic = new Tb_e_CommentItemLogic();
            objTb_e_CommentItem = objTb_e_CommentItemLogic.GetById(objTb_e_Info.CommentItemID);
            lblCommentItem.Text = objTb_e_CommentItem.CommentItemName;

            Tb_e_InfoLevel objTb_e_InfoLevel = new Tb_e_InfoLevel();

            Tb_e_InfoLevelLogic objTb_e_InfoLevelLogic = new Tb_e_InfoLevelLogic();
            ArticleLogic articleLogic = new ArticleLogic();
            InfoLevel.DataSource = articleLogic.getInfoLevelByCommentItemID(objTb_e_Info.CommentItemID);
            InfoLevel.DataTextField = "LevelName";
            InfoLevel.DataValueField = "LevelCode";
            InfoLevel.DataBind();

            if (InfoLevel.Items.Count > 0)
            {
                // Preselects the middle level. With 5 levels, index 2 (the third) is picked; with
                // 4 levels, index 2 is also picked, the upper of the two middle items.
                ListItem li = InfoLevel.Items[(InfoLevel.Items.Count) / 2];
                li.Selected = true;
            }
            PComment.Visible = true;
        }
        else
        {
            PComment.Visible = false;
        }
    }
    #endregion

    #region 评论编辑
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Tb_e_Comments objTb_e_Comments = new Tb_e_Comments();
        objTb_e_Comments.SendObjectID = iSendObjectID;
        objTb_e_Comments.UserID = iUserID;
        objTb_e_Comments.CommentConent = CommentConent.Text;
        objTb_e_Comments.CreateTime = DateTime.Now;
        objTb_e_Comments.LevelCode = InfoLevel.SelectedValue;
        objTb_e_Comments.UserType = WebSession.CurrentUserType.ToString();
        Tb_e_CommentsLogic objTb_e_CommentsLogic = new Tb_e_CommentsLogic();
        try
        {
            objTb_e_CommentsLogic.Add(objTb_e_Comments);
            // A positive CommentID after Add is taken as a saved comment, and only then is the
            // redirect script registered.
            if (objTb_e_Comments.CommentID > 0)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>window.location = \"CommentList.aspx?SendObjectID=" + iSendObjectID + "\"</script>");
            }
        }
        catch (Exception)
        {
            throw;
        }
    }
    #endregion
}
