public partial class TeacherCenter_ArticlePublish_ArticleDelete
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
