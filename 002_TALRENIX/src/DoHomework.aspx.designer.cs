public partial class StudentCenter_OnLineJob_DoHomework
{
    protected global::OpenTestPaper.UserControl_TestPaper uc_testPaper;
    protected global::System.Web.UI.WebControls.Button btn_Submit;
    protected global::System.Web.UI.WebControls.Button btn_Save;
}
