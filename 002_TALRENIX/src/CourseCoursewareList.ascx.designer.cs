public partial class Admin_CoursewareManager_Control_CourseCoursewareList
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_Courseware;
}
