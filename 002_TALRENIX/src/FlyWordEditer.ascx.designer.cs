public partial class Admin_CoursewareManager_VideoAds_Controls_FlyWordEditer
{
    protected global::System.Web.UI.WebControls.TextBox txtFlyWord;
}
