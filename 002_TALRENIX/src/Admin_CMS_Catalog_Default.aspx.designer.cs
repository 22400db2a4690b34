public partial class Admin_CMS_Catalog_Default
{
    protected global::System.Web.UI.WebControls.Content PageContent;
    protected global::Admin_Controls_RoleTree RoleTree1;
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView gvRoles;
    protected global::System.Web.UI.WebControls.Label lblTypeName;
    protected global::System.Web.UI.WebControls.Label lblState;
}
