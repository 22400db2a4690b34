public partial class Admin_CoursewareManager_VideoAds_VideoAdsDetail
{
    protected global::Admin_CoursewareManager_VideoAds_Controls_AdsEditer AdsEditer1;
    protected global::System.Web.UI.WebControls.Label lbltitle;
}
