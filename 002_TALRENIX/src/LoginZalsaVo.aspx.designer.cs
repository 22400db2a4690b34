public partial class LoginZalsaVo
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox Txt_UserName;
    protected global::System.Web.UI.WebControls.TextBox Txt_PassWord;
    protected global::System.Web.UI.WebControls.Button Btn_Login;
}
