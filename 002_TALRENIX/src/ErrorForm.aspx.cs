/*
 * Shows and logs the last unhandled server error. It unwraps the exception to choose the message
 * shown, and swaps SQL Server deadlock errors (number 1205) for a "system busy, try later" notice.
 * When the ErrorFormShowDetail app setting is "1", it also appends the base exception's message
 * and stack trace. It then writes the error log, adding the calling page's path when there is one.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Web.UI;

using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Logging;

public partial class Admin_ErrorForm : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string strShowText = null;
        System.Exception exceptionTemp = Server.GetLastError();
        if (exceptionTemp != null)
        {
            Exception iError = exceptionTemp.InnerException;
            Exception orgError = exceptionTemp.GetBaseException();

            // Reflection wraps the real error in TargetInvocationException. For example,
            // HttpUnhandledException → TargetInvocationException → SqlException shows the
            // SqlException message.
            if (iError is TargetInvocationException && iError.InnerException != null)
                iError = iError.InnerException;

            // Falls back to the outer exception's message when there is no inner exception.
            strShowText = iError != null ? iError.Message : exceptionTemp.Message;
            if (iError != null)
            {
                if (iError is SqlException && ((SqlException)iError).Number == 1205)
                    strShowText = "系统繁忙，请稍后再试！";

                if (ConfigurationManager.AppSettings["ErrorFormShowDetail"] == "1" && orgError != null)
                {
                    LiteralStackTrace.Text = "<br><br>原始错误信息：" + orgError.Message;
                    LiteralStackTrace.Text += "<br><br>错误堆栈：" + orgError.StackTrace;
                }
            }
            MsgInfoText.Text = strShowText;

            int UserID = 0;
            string UserType = null;
            string Code = null;
            // PreviousPage is set only for cross-page posts or Server.Transfer; otherwise Code
            // stays null.
            if (PreviousPage != null)
                Code = PreviousPage.AppRelativeVirtualPath;

            LogHelper.WriteErrorLog(UserID,strShowText, orgError.Message, orgError.StackTrace, UserType, Code);
        }
    }
}
