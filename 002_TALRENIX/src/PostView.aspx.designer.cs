public partial class Admin_CMS_PostView
{
    protected global::CMS_Post Post1;
    protected global::System.Web.UI.WebControls.Label Remark;
}
