public partial class TeacherCenter_ArticlePublish_upload
{
    protected global::System.Web.UI.WebControls.FileUpload uploadfile;
}
