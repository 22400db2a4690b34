public partial class TeacherCenter_OfflineJob_Controls_HwCourseList
{
    protected global::System.Web.UI.WebControls.GridView gw_Job;
}
