public partial class Admin_CoursewareManager_VideoAds_Controls_URLPlayPoint
{
    protected global::System.Web.UI.WebControls.GridView gv_TerminalPoint;
}
