public partial class TeacherCenter_OnLineJob_BatchCourseExercise_BatchListAll
{
    protected global::System.Web.UI.WebControls.TextBox txtBatchCode;
    protected global::System.Web.UI.WebControls.GridView gw_Batch;
}
