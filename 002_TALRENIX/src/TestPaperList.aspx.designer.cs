public partial class TeacherCenter_OnLineJob_TestPaper_TestPaperList
{
    protected global::System.Web.UI.WebControls.GridView gv_PaperList;
}
