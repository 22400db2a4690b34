public partial class TeacherCenter_Exercise_CourseExerciseUnsubmitStudent
{
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
}
