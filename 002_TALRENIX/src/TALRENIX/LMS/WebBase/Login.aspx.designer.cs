namespace TALRENIX.LMS.WebBase
{
    public partial class Student_Login
    {
        protected global::System.Web.UI.WebControls.Literal StudentInfoReg;
        protected global::System.Web.UI.WebControls.Literal LiteralLogo;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.LinkButton lbtnLogin;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkIsSaveUserInfo;
        protected global::System.Web.UI.WebControls.Literal LiteralHelp;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAskOpen;
    }
}
