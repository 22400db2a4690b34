public partial class Admin_CMS_PostDelete
{
    protected System.Web.UI.WebControls.Content Content1;

    protected CMS_Post Post1;

    protected Admin_CMS_Post_PostPublishCatalog PostPublishCatalog1;

    protected System.Web.UI.WebControls.TextBox Remark;

    protected System.Web.UI.WebControls.Button btnDelete;
}
