/*
 * Administrator login page. OnLoad builds ScriptText, a script that sends the parent window to the
 * admin login page when the parent's URL does not contain login.aspx. The login click acts only
 * after the page validators pass, including the captcha check against
 * SecurityUtility.ValidateCode. Login rejects blank fields with alerts; otherwise it passes the
 * user name, the encrypted password and the optional return URL to SecurityUtility.AdminLogin.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Open.Security.Provider;
using TALRENIX.LMS.WebBase;

public partial class Admin_Login : System.Web.UI.Page
{
    protected string ScriptText = "";
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        ScriptText = "<script language='javascript'>if(window.parent.location.href.toLowerCase().indexOf('login.aspx')==-1){window.parent.location.href='" + WebUtility.AppPath + "/Admin/login.aspx';}</script>";
    }
    #region Properties

    /// <summary>
    /// 返回的 URL
    /// </summary>
    private string NavUrl
    {
        get
        {
            // 简单起见，就不验证返回的 Url 了，如有特殊需要可以添加
            if (Request.QueryString.HasKeys() && Request.QueryString["Url"] != null)
            {
                // QueryString is already decoded once, so this decodes a second time:
                // Url=%252Fadmin arrives as %2Fadmin and becomes /admin.
                return Server.UrlDecode(Request.QueryString["Url"]);
            }
            // When the value is absent, AdminLogin receives null as the return URL.
            return null;
        }
    }

    #endregion
    protected void lbtnLogin_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            // Both fields are trimmed, so input made only of spaces counts as blank in Login.
            Login(txtUserName.Text.Trim(), txtPassword.Text.Trim());
        }
    }

    /// <summary>显示信息并设置焦点</summary> 
    private void Login(string userName, string password)
    {
        if (userName == "")
        {
            // Both alerts share one script key and return right after registering, so at most one
            // alert shows per request.
            ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('用户名不能为空！')</script>");
            return;
        }
        if (password == "")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('密码不能为空！')</script>");
            return;
        }
        // Only the encrypted form of the password is handed on.
        SecurityUtility.AdminLogin(userName, CrypProvider.Encryptor(password), NavUrl, this.Page);
    }

    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Exact, case-sensitive string comparison with the code held by SecurityUtility.
        if (SecurityUtility.ValidateCode == args.Value)
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
            JsUtility.MessageBox("验证码错误！", this.Page);
        }
    }


}
