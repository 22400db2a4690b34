public partial class Admin_CoursewareManager_Promulgate_PromulgateForCourse
{
    protected global::Admin_CoursewareManager_Control_CwSearchCond CwSearchCond1;
    protected global::System.Web.UI.WebControls.GridView gw_Courseware;
    protected global::Ascx_PageSet PageSet1;
}
