public partial class TeacherCenter_OnLineJob_StudentHomeWork_MarkExercise
{
    protected global::OpenTestPaper.TestPaper uc_testPaper;
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.Button btn_Submit;
}
