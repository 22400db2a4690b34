public partial class Admin_CoursewareManager_VideoAds_Controls_FlyWordPosition
{
    protected global::System.Web.UI.WebControls.GridView gv_TerminalPoint;
}
