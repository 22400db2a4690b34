public partial class Admin_User_Function_View
{
    protected global::Admin_Controls_TreeNavigationTool TreeNavigationTool1;
    protected global::System.Web.UI.WebControls.DetailsView dvRole;
}
