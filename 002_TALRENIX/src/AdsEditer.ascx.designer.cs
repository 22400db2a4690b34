public partial class Admin_CoursewareManager_VideoAds_Controls_AdsEditer
{
    protected global::Admin_CoursewareManager_VideoAds_Controls_FlyWordEditer FlyWordEditer1;
    protected global::Admin_CoursewareManager_VideoAds_Controls_LocationEditer LocationEditer1;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
}
