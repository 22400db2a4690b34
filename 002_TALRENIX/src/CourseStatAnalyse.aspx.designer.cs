public partial class TeacherCenter_Exercise_CourseStatAnalyse
{
    protected global::System.Web.UI.WebControls.Label CourseName;
    protected global::System.Web.UI.WebControls.Label ExerciseName;
    protected global::System.Web.UI.WebControls.Label SubmitStuNum;
    protected global::System.Web.UI.WebControls.Label StuNum;
    protected global::System.Web.UI.WebControls.Label MarkedNum;
}
