public partial class StudentCenter_p_learning_Control_RecentVisitCourse
{
    protected global::System.Web.UI.WebControls.Literal LiStudentOpenCourse;
}
