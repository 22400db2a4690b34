public partial class TeacherCenter_TeacherInfo_ChangePassword
{
    protected global::System.Web.UI.WebControls.TextBox TextBoxOriginalPassword;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPassword;
}
