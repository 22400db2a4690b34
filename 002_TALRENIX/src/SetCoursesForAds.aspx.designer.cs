public partial class Admin_CoursewareManager_VideoAds_SetCoursesForAds
{
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::Admin_CoursewareManager_VideoAds_Controls_FlyWordPosition FlyWordPosition1;
    protected global::Admin_CoursewareManager_VideoAds_Controls_URLPlayPoint URLPlayPoint1;
    protected global::System.Web.UI.WebControls.Literal LiteralContent;
    protected global::Admin_CoursewareManager_VideoAds_Controls_CourseList CourseList1;
    protected global::Admin_CoursewareManager_VideoAds_Controls_CourseSearchCond CourseSearchCond1;
}
