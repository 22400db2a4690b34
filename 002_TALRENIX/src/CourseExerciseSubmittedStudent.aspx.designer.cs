public partial class TeacherCenter_Exercise_CourseExerciseSubmittedStudent
{
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
}
