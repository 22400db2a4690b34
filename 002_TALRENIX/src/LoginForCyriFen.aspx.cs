/*
 * Login form that trims the user name and password, rejects empty values with a browser alert,
 * encrypts the password through CrypProvider and then calls SecurityUtility.Login. The target
 * after login is the URL-decoded "Url" query value, or null when the query has no such key.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using Open.Security.Provider;

public partial class LoginForCyriFen : System.Web.UI.Page
{
    private string NavUrl
    {
        get
        {
            // Returns null when the query string has no keys or no "Url" key. Otherwise it returns
            // the decoded value, for example "%2Fa%2Fb.aspx" becomes "/a/b.aspx".
            if (Request.QueryString.HasKeys() && Request.QueryString["Url"] != null)
            {
                return Server.UrlDecode(Request.QueryString["Url"].ToString());
            }
            return null;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void Btn_Login_Click(object sender, EventArgs e)
    {
        Login(Txt_UserName.Text.Trim(), Txt_PassWord.Text.Trim());
    }
    private void Login(string userName, string password)
    {
        // The user name is checked first, so when both fields are empty only the user name alert
        // appears. Both alerts use the same script key.
        if (userName == "")
        {
            ClientScript.RegisterStartupScript(GetType(), "MessageShow",
                              "<script language='jscript'>alert('用户名不能为空！')</script>");
            return;
        }
        if (password == "")
        {
            ClientScript.RegisterStartupScript(GetType(), "MessageShow",
                              "<script language='jscript'>alert('密码不能为空！')</script>");
            return;
        }

        // The password is encrypted before the call, unlike LoginZalsaVo and StepssLogin, which
        // pass it as typed.
        SecurityUtility.Login(userName, CrypProvider.Encryptor(password), NavUrl, Page);
    }
}
