public partial class TeacherCenter_OnLineJob_Controls_ExerciseInfo
{
    protected global::System.Web.UI.WebControls.Button btn_Delete;
    protected global::System.Web.UI.WebControls.Literal LiteralIsDelete;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseDesc;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseType;
    protected global::System.Web.UI.WebControls.Literal LiteralMaxTimesOfTrying;
    protected global::System.Web.UI.WebControls.Literal LiteralPassScore;
    protected global::System.Web.UI.WebControls.Literal LiteralStartDate;
    protected global::System.Web.UI.WebControls.Literal LiteralEndDate;
    protected global::System.Web.UI.WebControls.Literal LiteralIsShowAnswer;
    protected global::System.Web.UI.WebControls.Literal LiteralCourseName;
    protected global::System.Web.UI.WebControls.Literal LiteralPaperBuildingMode;
    protected global::System.Web.UI.WebControls.Literal LiteralPaperNum;
    protected global::System.Web.UI.WebControls.Literal LiteralCreateTime;
    protected global::System.Web.UI.WebControls.Literal LiteralCreateName;
    protected global::System.Web.UI.WebControls.Literal LiteralMessage;
}
