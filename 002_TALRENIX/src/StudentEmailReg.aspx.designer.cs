public partial class StudentCenter_StudentInfo_StudentEmailReg
{
    protected global::System.Web.UI.WebControls.TextBox TextBoxOpenStudentCardNo;
    protected global::System.Web.UI.WebControls.TextBox TextBoxEmail;
    protected global::System.Web.UI.WebControls.TextBox TextBoxPassword;
}
