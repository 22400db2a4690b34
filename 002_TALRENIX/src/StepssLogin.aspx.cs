/*
 * Login form that adds a P3P header on every request, including postbacks. It rejects an empty
 * user name or password with an alert and otherwise calls SecurityUtility.Login with the password
 * as typed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class StepssLogin : System.Web.UI.Page
{
    protected void lbtnLogin_Click(object sender, EventArgs e)
    {
        // Values are trimmed before validation, so input made only of spaces counts as empty.
        Login(txtUserName.Text.Trim(), txtPassword.Text.Trim());
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //设置P3P协议
        Response.AddHeader("P3P", "CP=CAO PSA OUR");//此句实现了不同域之间Cookie的传递
    }

    private void Login(string userName, string password)
    {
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

        // An empty string is passed as the navigation target, unlike the other login pages, which
        // pass a URL or null.
        SecurityUtility.Login(userName, password, "", this.Page);
    }
}
