public partial class TeacherCenter_OnLineJob_BatchCourseExercise_ChooseExamBatch
{
    protected global::TeacherCenter_OnLineJob_BatchCourseExercise_ExamBatchChoosed ExamBatchChoosed1;
    protected global::System.Web.UI.WebControls.Literal LiteralExerciseName;
    protected global::TeacherCenter_OnLineJob_BatchCourseExercise_ExamBatchListAll ExamBatchListAll1;
}
