public partial class Admin_CMS_Post_PostPublishCatalog
{
    protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
}
