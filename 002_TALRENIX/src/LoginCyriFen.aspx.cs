/*
 * Handles administrator login. When the button is clicked and the page is valid (which includes
 * the CustomValidator1 captcha check), it trims the credentials, shows an alert if either is
 * empty, encrypts the password with CrypProvider, and passes it to SecurityUtility.AdminLogin with
 * the optional Url from the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Open.Security.Provider;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Security;

public partial class Admin_LoginCyriFen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    private string NavUrl
    {
        get
        {
            // Returns null when no Url key is present; otherwise it returns the URL-decoded value.
            if (Request.QueryString.HasKeys() && Request.QueryString["Url"] != null)
            {
                return Server.UrlDecode(Request.QueryString["Url"]);
            }
            return null;
        }
    }
    /// <summary>
    /// 登陆方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lbtnLogin_Click(object sender, EventArgs e)
    {
        // IsValid includes the result of CustomValidator1_ServerValidate, so a wrong captcha stops
        // the login.
        if (this.Page.IsValid)
        {
            Login(txtUserName.Text.Trim(), txtPassword.Text.Trim());
        }
    }
    /// <summary>
    /// 用户登陆。
    /// 如果登陆成功，转到指定的界面，如果没有指定界面，就转到欢迎界面。
    /// 如果登陆失败，就显示出错信息。
    /// </summary>
    private void Login(string userName, string password)
    {
        // The captcha box is cleared on every attempt, so the user must enter it again.
        txtValidateNum.Text = "";
        
        if (userName == "")
        {
            // Both alerts use the key "MessageShow", and the return after each one ensures only
            // one script is registered.
            ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('用户名不能为空！')</script>");
            return;
        }
        if (password == "")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('密码不能为空！')</script>");
            return;
        }
       
        // Only the encrypted password is passed on, and NavUrl may be null.
        SecurityUtility.AdminLogin(userName, CrypProvider.Encryptor(password), NavUrl, this.Page);
    }
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // This is an exact, case-sensitive string comparison with SecurityUtility.ValidateCode.
        if (SecurityUtility.ValidateCode == args.Value)
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
            txtValidateNum.Text = "";
            JsUtility.MessageBox("验证码错误！",this.Page);
        }
    }
}
