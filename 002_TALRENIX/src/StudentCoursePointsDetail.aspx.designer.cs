public partial class TeacherCenter_behavior_StudentCoursePointsDetail
{
    protected global::System.Web.UI.WebControls.GridView gw_StudentCoursePointsDetail;
}
