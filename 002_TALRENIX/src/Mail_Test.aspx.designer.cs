public partial class Email_Mail_Test
{
    protected global::System.Web.UI.WebControls.TextBox TextBoxAccount;
}
