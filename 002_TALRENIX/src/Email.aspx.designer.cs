public partial class Email_Email
{
    protected global::System.Web.UI.WebControls.Label lblResult;
}
