public partial class TeacherCenter_OnLineJob_CourseExercise_CourseExerciseChangeState
{
    protected global::TeacherCenter_OnLineJob_Controls_ChangeState ChangeState1;
    protected global::System.Web.UI.WebControls.RadioButtonList rblState;
}
