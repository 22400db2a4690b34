/*
 * Turns an EmailMsg into a MailMessage and sends it with an SmtpClient built from configuration. A
 * recipient string that fails to parse ends the call quietly. When the smtp settings choose a
 * pickup directory, the client is given that directory explicitly, mapped from a virtual path,
 * before sending.
 */
using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web.Hosting;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 一封邮件：标题、内容、收件人
    /// </summary>
    public class EmailMsg
    {
        /// <summary>
        /// Copies the three values as given; none is checked here, and the recipient is only parsed
        /// when SendEmail adds it.
        /// </summary>
        public EmailMsg(string subject, string body, string to)
        {
            Subject = subject;
            Body = body;
            To = to;
        }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// 收件人，多个以逗号分隔
        /// </summary>
        public string To { get; set; }
    }

    /// <summary>
    /// 发送邮件，SMTP服务器或投递目录和发件人取自配置文件的system.net/mailSettings
    /// </summary>
    public class EmailUtility
    {
        public static void SendEmail(EmailMsg msg)
        {
            using (MailMessage message = new MailMessage())
            {
                try
                {
                    // Add parses the comma-separated list; only FormatException is caught, so any
                    // other exception from Add or from Send reaches the caller.
                    message.To.Add(msg.To);
                }
                catch (FormatException)
                {
                    // 收件人不是邮件地址：不发送，调用者不处理发送的异常
                    return;
                }
                message.Subject = msg.Subject;
                message.Body = msg.Body;
                SmtpClient client = new SmtpClient();
                // Mono's SmtpClient reads no delivery method of the settings; their pickup folder
                // is named from the web root
                SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                if (settings != null && settings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = HostingEnvironment.MapPath(settings.SpecifiedPickupDirectory.PickupDirectoryLocation);
                }
                client.Send(message);
            }
        }
    }
}
