public partial class TeacherCenter_OnLineJob_BatchCourseExercise_ExamBatchListAll
{
    protected global::System.Web.UI.WebControls.GridView gw_Batch;
}
