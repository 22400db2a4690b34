/*
 * Lets a logged-in student change their password. Page_Load disables the change button and shows a
 * message for the configured visitor account. ButtonChange_Click encrypts both typed passwords
 * with CrypProvider and compares the encrypted old one against the session copy. It then passes
 * the encrypted new one to UserInfoLogic.ChangePassword, and the numeric result picks the message
 * shown. Only on success is the session student's stored password replaced.
 */
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.WebBase;
using Open.Security.Provider;
using System;
using System.Configuration;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class StudentCenter_StudentInfo_ChangePassword : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The visitor check runs only on the first request, not on postbacks.
        if (!IsPostBack && WebSession.Student.LoginName == ConfigurationManager.AppSettings["VisitorName"])
        {
            this.ButtonChange.Enabled = false;
            JsUtility.MessageBox("访客账户不能修改密码！", this.Page);
        }
    }
    protected void ButtonChange_Click(object sender, EventArgs e)
    {
        StudentBaseInfo studentBaseInfo = WebSession.Student;
        
        // The comparison is made on encrypted text, so the session's UserPassword must hold the
        // same CrypProvider output; the plain old password is never compared directly.
        string strOldPassword = CrypProvider.Encryptor(this.TextBoxOriginalPassword.Text);
        string strNewPassword = CrypProvider.Encryptor(this.TextBoxPassword.Text);

        if (strOldPassword != studentBaseInfo.UserPassword)
        {
            JsUtility.MessageBox("原密码错误，请重新输入！", this.Page);
            this.TextBoxOriginalPassword.Focus();
            return;
        }

        UserInfoLogic userLogic = new UserInfoLogic();
        // A result of 1 means success and -1, -2 or -3 map to the failure messages below; any
        // other value shows no message at all.
        int ret = userLogic.ChangePassword(WebSession.CurrentUserType, studentBaseInfo.UserID, studentBaseInfo.Email, strNewPassword);

        switch (ret)
        {
            case 1:
                // Keeping the session copy in step means a second change in the same session
                // checks against the new password.
                studentBaseInfo.UserPassword = strNewPassword;
                JsUtility.MessageBoxAndClose("密码修改成功！", this.Page);
                break;
            case -1:
                JsUtility.MessageBox("修改帐户信息失败，请稍候再试或与管理员联系！", this);
                break;
            case -2:
                JsUtility.MessageBox("无法连接到邮件服务器，请稍候再试或与管理员联系！", this);
                break;
            case -3:
                JsUtility.MessageBox("密码修改失败，请与管理员联系！", this.Page);
                break;
        }
    }
}
