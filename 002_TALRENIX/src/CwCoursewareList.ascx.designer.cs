public partial class Admin_CoursewareManager_Control_CoursewareList
{
    protected global::System.Web.UI.WebControls.GridView gw_Courseware;
    protected global::Ascx_PageSet PageSet1;
}
