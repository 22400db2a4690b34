/*
 * Deletes the campus mail account named in a text box and reports the outcome in a message box.
 */
using System;
using TALRENIX.LMS.WebBase;
using Open.Foundation.Utils;

public partial class Email_Mail_Test : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void ButtonDelete_Click(object sender, EventArgs e)
    {
        string mail = string.Format("{0}@campus-mail.example", TextBoxAccount.Text.Trim());
        // The account text is trimmed and the campus domain is appended. The result 1 means
        // deleted, 0 means failed and -1 means no connection; any other result shows no message.
        int result = MailUtility.DeleteAccount(mail);
        if (result == 1)
        {
            JsUtility.MessageBox("邮件帐户已删除！", this);
        }
        else if (result == 0)
        {
            JsUtility.MessageBox("删除邮件帐户失败！", this);
        }
        else if (result == -1)
        {
            JsUtility.MessageBox("无法连接到邮件服务器！", this);
        }
    }
}
