public partial class StudentCenter_kjbCourseWare_Control_RecentVisitCourse
{
    protected global::System.Web.UI.WebControls.Literal LiStudentOpenCourse;
}
