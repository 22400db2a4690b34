public partial class TeacherCenter_TeacherQuery_Bulletin_BulletinCyriFen
{
    protected global::System.Web.UI.WebControls.Label lblArticleContent;
    protected global::System.Web.UI.WebControls.Label lblBrief;
    protected global::System.Web.UI.WebControls.Label lblCreateTime;
    protected global::System.Web.UI.WebControls.Label lblOriginal;
    protected global::System.Web.UI.WebControls.Label lblAuthor;
    protected global::System.Web.UI.WebControls.Label lblMainHead;
    protected global::System.Web.UI.WebControls.Label lblSubHead;
}
