public partial class StudentCenter_OnLineJob_ExerciseNotVisitedList
{
    protected global::System.Web.UI.WebControls.GridView gv_StudentHomework;
}
