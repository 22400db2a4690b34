/*
 * Signs the current user into the web mail system and forwards the browser to their mailbox.
 * Page_Load refuses the visitor account. When the user's email is empty or not on the domain
 * expected for their university code, it registers a mailbox and assigns login name at domain. It
 * then calls EnterInterMail, which picks the server by the same university code, logs in with the
 * stored password and redirects with the returned session id.
 */
using System;
using System.Configuration;
using COREMAILV3Lib;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.WebBase;
using Open.Foundation.Utils;
using Open.Security.Provider;

public partial class Email_Email : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The visitor account named by appSettings "VisitorName" may not use mail; the message box
        // also closes the window.
        if (WebSession.User.LoginName == ConfigurationManager.AppSettings["VisitorName"])
        {
            JsUtility.MessageBoxAndClose("访客账户不能收发邮件！", this);
            return;
        }

        // University code "zj002" expects the partner domain and every other code expects the
        // campus domain. The address is matched by substring, ignoring case.
        if (string.IsNullOrEmpty(WebSession.User.Email) || ((WebSession.StudentSchoolInfomation.UniversityCode.ToLower() != "zj002" && WebSession.User.Email.IndexOf("@campus-mail.example", StringComparison.InvariantCultureIgnoreCase) == -1) || (WebSession.StudentSchoolInfomation.UniversityCode.ToLower() == "zj002" && WebSession.User.Email.IndexOf("@partner-mail.example", StringComparison.InvariantCultureIgnoreCase) == -1)))
        {
            StudentBaseInfoLogic logic = new StudentBaseInfoLogic();
            int iRet = logic.RegisterStudent(WebSession.User.UserID, WebSession.Student.OpenStudentCardNo, WebSession.User.LoginName, WebSession.User.UserPassword, WebSession.StudentSchoolInfomation.UniversityCode);
            // A result of 1 means the mailbox was registered, so the session email is set. -2 and
            // -3 throw with a message. Any other value falls through, and the login is still
            // attempted with the existing address.
            switch (iRet)
            {
                case 1:
                    if (WebSession.StudentSchoolInfomation.UniversityCode.ToLower() == "zj002")
                    {
                        WebSession.User.Email = WebSession.User.LoginName + "@partner-mail.example";
                    }
                    else
                    {
                        WebSession.User.Email = WebSession.User.LoginName + "@campus-mail.example";
                    }
                    break;
                case -2:
                    throw new Exception("无法连接到邮件服务器，请稍候再试或与管理员联系！");
                case -3:
                    throw new Exception("你的邮箱不存在或者没有激活，请与管理员联系！");
            }
        }

        EnterInterMail();
    }

    protected void EnterInterMail()
    {
        string MailServer = "";
        string MailPort = "";
        if (WebSession.StudentSchoolInfomation.UniversityCode.ToLower() == "zj002")
        {
            MailServer = ConfigurationManager.AppSettings["MailServerGP"];
            MailPort = ConfigurationManager.AppSettings["MailPortGP"];
        }
        else
        {
            MailServer = ConfigurationManager.AppSettings["MailServer"];
            MailPort = ConfigurationManager.AppSettings["MailPort"];
        }

        CoreMailClass mail = new CoreMailClass();
        // Connect and UserLogin both signal success by returning 1.
        if (mail.Connect(MailServer, MailPort) == 1)
        {
            string sid = "";
            // The stored password is decrypted and sent in the form "password=...". sid receives
            // the mail session id that goes into the redirect URL.
            if (mail.UserLogin(WebSession.User.Email, "password=" + CrypProvider.Decryptor(WebSession.User.UserPassword), ref sid) == 1)
            {
                lblResult.Text = "登录成功！请稍候...";
                if (WebSession.StudentSchoolInfomation.UniversityCode.ToLower() == "zj002")
                {
                    // The redirect host matches the server chosen above for the same university
                    // code.
                    this.ClientScript.RegisterStartupScript(this.GetType(), "nextpage", "<script language='jscript'>window.location='http://partner-mail.example/coremail/fcg/ldapapp?funcid=main&sid=" + sid + "'</script>");
                }
                else
                {
                    this.ClientScript.RegisterStartupScript(this.GetType(), "nextpage", "<script language='jscript'>window.location='http://campus-mail.example/coremail/fcg/ldapapp?funcid=main&sid=" + sid + "'</script>");
                }
            }
            else
            {
                lblResult.Text = "登录失败！";
            }
        }
        else
        {
            lblResult.Text = "无法连接服务器！";
        }
    }
}
