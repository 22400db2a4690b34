public partial class Admin_Site_UserRole_View
{
    protected global::System.Web.UI.WebControls.Button btnUpdate;
    protected global::Admin_Controls_RoleTree RoleTree1;
}
