public partial class Admin_CoursewareManager_VideoAds_Controls_AdsList
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_VideoAds;
}
