public partial class TeacherCenter_ArticlePublish_CourseArticle
{
    protected global::System.Web.UI.WebControls.GridView gw_Article;
}
