public partial class Teacher_HomeworkManage_TestPaperPreview
{
    protected global::System.Web.UI.WebControls.Content Content1;

    protected global::OpenTestPaper.UserControl_TestPaper uc_testPaper;
}
