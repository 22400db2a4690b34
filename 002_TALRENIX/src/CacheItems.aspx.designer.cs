public partial class Admin_CacheManager_CacheItems
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvRoles;
    protected global::System.Web.UI.WebControls.TreeView lsManager;
}
