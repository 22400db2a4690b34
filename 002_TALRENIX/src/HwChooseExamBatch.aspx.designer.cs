public partial class TeacherCenter_OfflineHw_HwChooseExamBatch
{
    protected global::TeacherCenter_OfflineHw_Controls_ExamBatchListAll ExamBatchListAll1;
    protected global::TeacherCenter_OfflineHw_Controls_ExamBatchChoosed ExamBatchChoosed1;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
}
