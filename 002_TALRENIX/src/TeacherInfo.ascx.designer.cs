public partial class TeacherCenter_Controls_TeacherInfo
{
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.Label lblMessage;
}
