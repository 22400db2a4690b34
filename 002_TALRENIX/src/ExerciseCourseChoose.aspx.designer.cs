public partial class TeacherCenter_OnLineJob_Exercise_ExerciseCourseChoose
{
    protected global::TeacherCenter_OnLineJob_Controls_CourseListAll CourseListAll1;
    protected global::TeacherCenter_OnLineJob_Controls_ExerciseCourseList ExerciseCourseList1;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
    protected global::System.Web.UI.WebControls.Button btn_Add;
    protected global::System.Web.UI.WebControls.Button btn_Del;
}
