public partial class Student_HomeworkHistoryReview
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::OpenTestPaper.UserControl_TestPaper uc_testPaper;
    protected global::System.Web.UI.WebControls.Button btn_Save;
}
