public partial class TeacherCenter_OnLineJob_StudentHomeWork_Default
{
    protected global::System.Web.UI.WebControls.GridView CustomGridView1;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.Label ltMsg;
}
