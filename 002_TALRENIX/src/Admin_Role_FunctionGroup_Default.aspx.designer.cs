public partial class Admin_Role_FunctionGroup_Default
{
    protected global::System.Web.UI.WebControls.TreeView lsMember;
    protected global::Admin_Controls_RoleTree RoleTree1;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
