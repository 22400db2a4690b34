public partial class Editor_upload
{
    protected global::System.Web.UI.WebControls.FileUpload uploadfile;
}
