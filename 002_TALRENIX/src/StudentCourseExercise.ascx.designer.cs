public partial class StudentCenter_OnLineJob_Control_StudentCourseExercise
{
    protected global::System.Web.UI.WebControls.HyperLink hl_RenviToWork;
    protected global::System.Web.UI.WebControls.GridView gv_StudentHomework;
}
