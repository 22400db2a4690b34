public partial class Admin_CoursewareManager_VideoAds_SetDefaultAds
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.GridView GridView2;
}
