/*
 * Error page that reads the server's last exception, unwraps it to a message, shows that message
 * and writes an error log entry. A SQL Server deadlock (error 1205) is shown as a "busy, try
 * later" text. The base exception's message and stack trace are added to the page only when the
 * ErrorFormShowDetail setting is "1". When there is no last error, nothing is shown or logged.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Reflection;
using System.Web;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.WebBase
{
    public partial class ErrorForm : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string message = null;
            var lastError = HttpContext.Current.Server.GetLastError();
            if (lastError != null)
            {
                Exception innerEx = lastError.InnerException;
                Exception baseEx = lastError.GetBaseException();
                // One TargetInvocationException layer is removed, so the message shown comes from
                // the exception it wraps.
                if (innerEx is TargetInvocationException && innerEx.InnerException != null)
                    innerEx = innerEx.InnerException;

                // With no inner exception, the top-level message is used, and the deadlock check
                // and the detail output below are skipped.
                message = innerEx != null ? innerEx.Message : lastError.Message;
                if (innerEx != null)
                {
                    if (innerEx is SqlException && ((SqlException)innerEx).Number == 1205)
                        message = "系统繁忙，请稍后再试！";

                    if (ConfigurationManager.AppSettings["ErrorFormShowDetail"] == "1")
                    {
                        if (baseEx != null)
                        {
                            LiteralStackTrace.Text = "<br><br>原始错误信息：" + baseEx.Message;
                            LiteralStackTrace.Text += "<br><br>错误堆栈：" + baseEx.StackTrace;
                        }
                    }
                }
                MsgInfoText.Text = message;

                // The log entry always gets user id 0 and a null user type. The request URL is
                // filled only when PreviousPage is available.
                var userId = 0;
                string userType = null;
                string lastRequestUrl = null;
                if (PreviousPage != null)
                    lastRequestUrl = PreviousPage.AppRelativeVirtualPath;
                LogHelper.WriteErrorLog(userId, message, baseEx.Message, baseEx.StackTrace, userType, lastRequestUrl);
            }
        }
    }
}
