public partial class Address_Message
{
    protected global::System.Web.UI.WebControls.HiddenField usersHiddenField;
    protected global::System.Web.UI.WebControls.Label titleLabel;
    protected global::System.Web.UI.WebControls.Label mesLabel;
    protected global::System.Web.UI.WebControls.TextBox ContentTextBox;
    protected global::System.Web.UI.WebControls.TextBox titleTextBox;
}
