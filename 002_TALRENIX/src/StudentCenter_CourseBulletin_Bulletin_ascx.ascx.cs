/*
 * Shows one published article, found through the SendObjectID query value, and logs a view record
 * on the first load. When the article allows comments, it shows a form with a rating list and a
 * comment box. SendObjectID and UserID are stored in ViewState on the first load, so
 * InitPageValue, SetClickNum and later btnSave_Click postbacks all read the same values. They must
 * be set before either helper runs, because both unbox them as int. A saved comment redirects to
 * the comment list for the same item and course.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_CourseBulletin_Bulletin_ascx : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Literal lblMainHead;
    protected System.Web.UI.WebControls.Literal lblSubHead;
    protected System.Web.UI.WebControls.Literal lblCreateTime;
    protected System.Web.UI.WebControls.Literal lblAuthor;
    protected System.Web.UI.WebControls.Literal lblOriginal;
    protected System.Web.UI.WebControls.Literal lblBrief;
    protected System.Web.UI.WebControls.Literal lblArticleContent;
    protected System.Web.UI.WebControls.Panel PComment;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.WebControls.Button btnClose;
    protected System.Web.UI.WebControls.Button BtnView;
    protected System.Web.UI.WebControls.Literal lblCommentItem;
    protected System.Web.UI.WebControls.RadioButtonList InfoLevel;
    protected System.Web.UI.WebControls.TextBox CommentConent;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Convert.ToInt32 throws on a non-numeric SendObjectID. Without the value,
            // Response.End stops the response, so none of the steps below run.
            if (Request.QueryString["SendObjectID"] != null)
            {
                this.ViewState["SendObjectID"] = Convert.ToInt32(Request.QueryString["SendObjectID"]);
            }
            else
            {
                Response.End();
            }
            this.ViewState["UserID"] = WebSession.User.UserID;
            // Check() is a client-side function the markup must define; if it returns false, the
            // save postback is cancelled.
            btnSave.Attributes.Add("Onclick", "return Check();");
            btnClose.Attributes.Add("OnClick", "window.close();");
            InitPageValue();
            // Every first load adds a new click record, so reloading the page counts again, while
            // postbacks do not.
            SetClickNum();
            // The view-comments button posts to CommentList.aspx with the same SendObjectID and
            // the raw CourseID query value.
            BtnView.PostBackUrl = string.Format("CommentList.aspx?SendObjectID={0}&CourseID={1}"
                                                , this.ViewState["SendObjectID"].ToString()
                                                , Request.QueryString["CourseID"]);
        }

    }

    /// <summary>
    /// Writes one view row linking the ViewState user and item, the current time and the current
    /// user type.
    /// </summary>
    private void SetClickNum()
    {
        Tb_r_InfoClickRecordLogic InfoClickRecordLogic = new Tb_r_InfoClickRecordLogic();
        int userId = (int)this.ViewState["UserID"];
        int sendObjectId = (int)this.ViewState["SendObjectID"];
        Tb_r_InfoClickRecord InfoClickRecord = new Tb_r_InfoClickRecord();
        InfoClickRecord.UserID = userId;
        InfoClickRecord.SentObjectID = sendObjectId;
        InfoClickRecord.CreateTime = DateTime.Now;
        InfoClickRecord.UserType = WebSession.CurrentUserType.ToString();
        InfoClickRecordLogic.Add(InfoClickRecord);
    }

    /// <summary>
    /// 初始化页面值
    /// </summary>
    private void InitPageValue()
    {
        // The send-object row is looked up first because the article itself is found through its
        // ArticleID.
        int SendObjectID = (int)this.ViewState["SendObjectID"];
        Tb_r_SendObject entitySo = new Tb_r_SendObject();
        Tb_r_SendObjectLogic logicSo = new Tb_r_SendObjectLogic();
        entitySo = logicSo.GetById(SendObjectID);
        Tb_e_InfoLogic logicInfo = new Tb_e_InfoLogic();
        Tb_e_Info entityInfo = new Tb_e_Info();
        entityInfo = logicInfo.GetById(entitySo.ArticleID);

        // The stored content is HTML-decoded and put into a Literal, so it renders as markup,
        // while the main heading is HTML-encoded and shows as plain text.
        lblArticleContent.Text = Server.HtmlDecode(entityInfo.ArticleContent);
        lblBrief.Text = entityInfo.Brief;
        // Author, original source and subtitle lines are written only when their value is
        // non-empty; otherwise those Literals keep their markup defaults.
        if (!String.IsNullOrEmpty(entityInfo.Author))
        {
            lblAuthor.Text = string.Format("&nbsp;作者：{0}", entityInfo.Author);
        }
        if (!String.IsNullOrEmpty(entityInfo.Original))
        {
            lblOriginal.Text = string.Format("&nbsp;出处：{0}", entityInfo.Original);
        }
        lblMainHead.Text = HttpUtility.HtmlEncode(entityInfo.MainHead);
        if (!String.IsNullOrEmpty(entityInfo.SubHead))
        {
            lblSubHead.Text = string.Format("<li class=\"infoSubTit\">{0}</li>", entityInfo.SubHead);
        }

        Tb_e_ArticleColumns entityAc = new Tb_e_ArticleColumns();
        Tb_e_ArticleColumnsLogic logicAc = new Tb_e_ArticleColumnsLogic();
        //看该文章是否可评论,0-不可评论,1-可评论
        if (entityInfo.IsComment == Convert.ToInt32(IsCommentType.IsViewComments))
        {
            Tb_e_CommentItem entityCi = new Tb_e_CommentItem();
            Tb_e_CommentItemLogic logicCi = new Tb_e_CommentItemLogic();
            entityCi = logicCi.GetById(entityInfo.CommentItemID);
            lblCommentItem.Text = entityCi.CommentItemName;
            Tb_e_InfoLevel entityIl = new Tb_e_InfoLevel();
            Tb_e_InfoLevelLogic logicIl = new Tb_e_InfoLevelLogic();
            ArticleLogic articleLogic = new ArticleLogic();

            // The rating choices for the article's comment item are shown as LevelName text with
            // LevelCode values.
            InfoLevel.DataSource = articleLogic.getInfoLevelByCommentItemID(entityInfo.CommentItemID);
            InfoLevel.DataTextField = "LevelName";
            InfoLevel.DataValueField = "LevelCode";
            InfoLevel.DataBind();

            if (InfoLevel.Items.Count > 0)
            {
                // The middle option is preselected: with 5 items, index 2 (the third); with 4
                // items, also index 2.
                ListItem item = InfoLevel.Items[(InfoLevel.Items.Count) / 2];
                item.Selected = true;
            }

            PComment.Visible = true;
        }
        else
        {
            PComment.Visible = false;
        }
    }
    /// <summary>
    /// 评论并保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Tb_e_Comments entityC = new Tb_e_Comments();
        entityC.SendObjectID = (int)this.ViewState["SendObjectID"];
        entityC.UserID = (int)this.ViewState["UserID"];
        entityC.CommentConent = CommentConent.Text;
        entityC.CreateTime = System.DateTime.Now;
        entityC.LevelCode = InfoLevel.SelectedValue;
        entityC.UserType = WebSession.CurrentUserType.ToString();
        Tb_e_CommentsLogic logicC = new Tb_e_CommentsLogic();
        try
        {
            logicC.Add(entityC);
            // A positive CommentID after Add means the row was stored; only then is a startup
            // script registered to send the browser to the comment list with the URL-encoded
            // CourseID.
            if (entityC.CommentID > 0)
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>window.location = \"" + TALRENIX.LMS.WebBase.WebUtility.AppPath + "/StudentCenter/CourseBulletin/CommentList.aspx?SendObjectID=" + this.ViewState["SendObjectID"].ToString() + "&CourseID=" + Server.UrlEncode(Request.QueryString["CourseID"]) + "\"</script>");
            }
        }
        catch (Exception)
        {
            throw;
        }
    }
}
