public partial class StudentCenter_E_Learning_Hub_Control_RecentVisitCourse
{
    protected global::System.Web.UI.WebControls.Literal LiStudentOpenCourse;
}
