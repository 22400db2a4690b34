public partial class TeacherCenter_TeacherQuery_Bulletin_Bulletin
{
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnClose;
    protected global::System.Web.UI.WebControls.Button BtnView;
    protected global::System.Web.UI.WebControls.Label lblArticleContent;
    protected global::System.Web.UI.WebControls.Label lblBrief;
    protected global::System.Web.UI.WebControls.Label lblCreateTime;
    protected global::System.Web.UI.WebControls.Label lblOriginal;
    protected global::System.Web.UI.WebControls.Label lblAuthor;
    protected global::System.Web.UI.WebControls.Label lblMainHead;
    protected global::System.Web.UI.WebControls.Label lblSubHead;
    protected global::System.Web.UI.WebControls.Label lblArticleColumn;
    protected global::System.Web.UI.WebControls.Label lblCommentItem;
    protected global::System.Web.UI.WebControls.DropDownList InfoLevel;
    protected global::System.Web.UI.WebControls.Label PComment;
    protected global::System.Web.UI.WebControls.TextBox CommentConent;
}
