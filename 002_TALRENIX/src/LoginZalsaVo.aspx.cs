/*
 * Login form that trims its inputs, stops with an alert when either one is empty, and otherwise
 * passes the password unencrypted to SecurityUtility.Login. The navigation target is always this
 * same page under the application path.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class LoginZalsaVo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void Btn_Login_Click(object sender, EventArgs e)
    {
        Login(Txt_UserName.Text.Trim(), Txt_PassWord.Text.Trim());
    }
    private void Login(string userName, string password)
    {
        // A user name of only spaces becomes empty after the trim in Btn_Login_Click, so it also
        // triggers this alert.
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
        // For an AppPath of "/lms" the target becomes "/lms/LoginZalsaVo.aspx".
        SecurityUtility.Login(userName, password, string.Format("{0}/LoginZalsaVo.aspx",WebUtility.AppPath), Page);
    }
}
