public partial class StudentCenter_StudentInfo_ChangePassword
{
    protected global::System.Web.UI.WebControls.Button ButtonChange;
    protected global::System.Web.UI.WebControls.TextBox TextBoxOriginalPassword;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPassword;
}
