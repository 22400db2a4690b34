public partial class TeacherCenter_OnLineJob_BatchCourseExercise_ChooseBatch
{
    protected global::TeacherCenter_OnLineJob_BatchCourseExercise_BatchChoosed BatchChoosed1;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
    protected global::TeacherCenter_OnLineJob_BatchCourseExercise_BatchListAll BatchListAll1;
}
