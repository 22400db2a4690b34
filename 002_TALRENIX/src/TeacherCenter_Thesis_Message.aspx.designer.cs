public partial class TeacherCenter_Thesis_Message
{
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.TextBox txtMessage;
}
