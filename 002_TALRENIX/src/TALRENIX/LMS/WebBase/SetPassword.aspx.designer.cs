namespace TALRENIX.LMS.WebBase
{
    public partial class SetPassword
    {
        protected global::System.Web.UI.WebControls.Content Content1;
        protected global::System.Web.UI.WebControls.Literal LiteralUser;
        protected global::System.Web.UI.WebControls.TextBox TextBoxOriginalPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequireOriginalPassword;
        protected global::System.Web.UI.WebControls.TextBox TextBoxPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequirePassword;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularPassword;
        protected global::System.Web.UI.WebControls.TextBox TextBoxConfirmPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequireConfirmPassword;
        protected global::System.Web.UI.WebControls.CompareValidator ComparePassword;
        protected global::System.Web.UI.WebControls.Button ButtonChange;
    }
}
