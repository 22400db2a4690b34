public partial class Admin_BaseServiceTest_EmailTest
{
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
}
