public partial class TeacherCenter_OnLineJob_BatchCourseExercise_ExamBatchChoosed
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
}
