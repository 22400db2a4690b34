public partial class Admin_Function_URL_View
{
    protected global::System.Web.UI.WebControls.HyperLink lkFunction;
    protected global::Admin_Controls_TreeNavigationTool TreeNavigationTool1;
    protected global::System.Web.UI.WebControls.DetailsView dvRole;
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSourceSite_Role;
}
