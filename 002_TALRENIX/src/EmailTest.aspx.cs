/*
 * Sends one message with a fixed subject and the typed content to the typed address through the
 * email utility, so an administrator can check the mail settings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Admin_BaseServiceTest_EmailTest : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnSendEmail_Click(object sender, EventArgs e)
    {
        EmailMsg msg = new EmailMsg("管理员测试邮件配置是否正确", txtContent.Text, txtEmail.Text);
        EmailUtility.SendEmail(msg);
    }
}
