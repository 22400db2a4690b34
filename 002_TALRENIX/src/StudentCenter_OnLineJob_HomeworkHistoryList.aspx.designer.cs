public partial class StudentCenter_OnLineJob_HomeworkHistoryList
{
    protected global::System.Web.UI.WebControls.Label ExerciseName;
    protected global::System.Web.UI.WebControls.Label ExerciseType;
    protected global::System.Web.UI.WebControls.Label ExerciseDesc;
    protected global::System.Web.UI.WebControls.Label ExerciseDate;
    protected global::System.Web.UI.WebControls.Label PaperLimitingTime;
    protected global::System.Web.UI.WebControls.Label MaxTimesOfTrying;
    protected global::System.Web.UI.WebControls.Label PassScore;
    protected global::System.Web.UI.WebControls.Label lblShowAnswerCondition;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
