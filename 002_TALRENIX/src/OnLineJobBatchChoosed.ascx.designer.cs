public partial class TeacherCenter_OnLineJob_BatchCourseExercise_BatchChoosed
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
}
