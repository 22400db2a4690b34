public partial class Admin_CacheManager_Default
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvRoles;
}
