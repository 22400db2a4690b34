public partial class LoginForCyriFen
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm aspnetForm;
    protected global::System.Web.UI.WebControls.TextBox Txt_UserName;
    protected global::System.Web.UI.WebControls.TextBox Txt_PassWord;
    protected global::System.Web.UI.WebControls.Button Btn_Login;
}
