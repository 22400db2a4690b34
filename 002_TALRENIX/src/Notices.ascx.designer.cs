public partial class TeacherCenter_Controls_Notices
{
    protected global::System.Web.UI.WebControls.Repeater Notice;
}
