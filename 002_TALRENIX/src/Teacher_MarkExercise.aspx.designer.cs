public partial class Teacher_MarkExercise
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::OpenTestPaper.UserControl_TestPaper uc_testPaper;
    protected global::System.Web.UI.WebControls.Button btn_Submit;
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.Button btn_Cancel;
}
