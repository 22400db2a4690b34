/*
 * Builds small inline JavaScript snippets (alerts, redirects, closing the window, reloading the
 * opener, opening popups) and registers them on a Web Forms page through its ClientScriptManager,
 * so they run when the browser loads the response. Every method builds a script block, passes
 * message text and URLs through HttpUtility.JavaScriptStringEncode before placing them in string
 * literals, and registers the block under the page's type. Only MessageBoxToStartup uses
 * RegisterStartupScript; the others use RegisterClientScriptBlock. The class keeps no state, and
 * calls must happen before the page renders.
 */
using System;
using System.Web;

namespace OEMSEWebBase
{
	public class JsUtil
	{
        /// <summary>
        /// 在页面启动时弹出提示框
        /// </summary>
        public static void MessageBoxToStartup(string sMessageText, System.Web.UI.Page page)
        {
            // The key is a new Guid because ClientScriptManager keeps only the first script
            // registered under a given type and key, so a repeated key would drop a second message
            // on the same request.
            string Key = Guid.NewGuid().ToString();

            string sOut = "<Script Language='JavaScript'> \r\n";

            // JavaScriptStringEncode escapes quotes, backslashes and line breaks, so the text
            // stays inside the double-quoted literal; for example, He said "hi" becomes He said
            // \"hi\".
            sOut = sOut + "alert(\"" + HttpUtility.JavaScriptStringEncode(sMessageText) + "\"); \r\n";

            sOut = sOut + "</Script> \r\n";

            // A startup script is emitted just before the closing form tag, so the alert runs
            // after the form's elements have been parsed.
            page.ClientScript.RegisterStartupScript(page.GetType(), Key, sOut);

        }

		/// <summary>
		/// 弹出消息框
		/// </summary>
        public static void MessageBox(string sMessageText, System.Web.UI.Page page)
		{
            string Key = Guid.NewGuid().ToString();

			string sOut = "<Script Language='JavaScript'> \r\n";

			sOut = sOut + "alert(\"" + HttpUtility.JavaScriptStringEncode(sMessageText) + "\"); \r\n";

			sOut = sOut + "</Script> \r\n";


            // A client script block is emitted right after the opening form tag, so the alert can
            // appear before the rest of the form is shown.
            page.ClientScript.RegisterClientScriptBlock (page.GetType(), Key, sOut);

		}

        /// <summary>
        /// 弹出消息框
        /// </summary>
        public static void MessageBox(string sKey, string sMessageText, System.Web.UI.Page page)
        {
            string sOut = "<Script Language='JavaScript'> \r\n";

            sOut = sOut + "alert(\"" + HttpUtility.JavaScriptStringEncode(sMessageText) + "\"); \r\n";

            sOut = sOut + "</Script> \r\n";

            // The key comes from the caller, so a second call in the same request with the same
            // key is ignored and shows no second message.
            page.ClientScript.RegisterClientScriptBlock (page.GetType(), sKey, sOut);

        }
		/// <summary>
		/// 弹出消息窗口并跳转到指定URL
		/// </summary>
        public static void MessageBoxAndRedirect(string sMessageText, string sDescURL, System.Web.UI.Page page)
		{

            string Key = Guid.NewGuid().ToString();

			string sOut = "<Script Language='JavaScript'> \r\n";

			sOut = sOut + "   alert(\"" + HttpUtility.JavaScriptStringEncode(sMessageText) + "\"); \r\n";

			// Because alert blocks until the user dismisses it, navigation happens only after the
			// message is closed.
			sOut = sOut + "   window.location=\"" + HttpUtility.JavaScriptStringEncode(sDescURL) + "\"; \r\n ";

			sOut = sOut + "</Script> \r\n";


            page.ClientScript.RegisterClientScriptBlock(page.GetType(), Key, sOut);
        }

		/// <summary>
		/// 弹出消息框并关闭弹出窗口
		/// </summary>
        public static void MessageBoxAndClose(string sMessageText, System.Web.UI.Page page)
		{
            string Key = Guid.NewGuid().ToString();

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<script language='javascript'>");
            // The literal uses single quotes here, and JavaScriptStringEncode escapes single
            // quotes as well as double quotes.
            sb.AppendLine("alert('" + HttpUtility.JavaScriptStringEncode(sMessageText) + "');");
            sb.AppendLine("window.close();");
            sb.AppendLine("</script>");

            page.ClientScript.RegisterClientScriptBlock(
                    page.GetType(),
                    Key,
                    sb.ToString());
        }

        /// <summary>
        /// 弹出消息框并关闭弹出窗口，同时使父页面刷新
        /// </summary>
        public static void MessageBoxAndCloseAndReloadParent(string sMessageText, System.Web.UI.Page page)
        {
            string Key = Guid.NewGuid().ToString();

            string sOut = "<Script Language='JavaScript'> \r\n";

            sOut = sOut + "   alert(\"" + HttpUtility.JavaScriptStringEncode(sMessageText) + "\"); \r\n";

            // The reload runs before close. If the window was not opened by another window, opener
            // is null, this line throws, and window.close below never runs.
            sOut += "\t  window.opener.location.reload();\r\n";

            sOut = sOut + "   window.close(); \r\n ";

            sOut = sOut + "</Script> \r\n";


            page.ClientScript.RegisterClientScriptBlock(page.GetType(), Key, sOut);
        }

        /// <summary>
        /// 弹出新窗口
        /// </summary>
        public static void PopupWindow(string sUrl, int height, int width, System.Web.UI.Page page)
        {
            string Key = Guid.NewGuid().ToString();

            // The fixed target name "newwindow" makes later calls load into the same named window
            // instead of opening another; height and width are in pixels, and the window is placed
            // at the top-left corner.
            string sOut = "<SCRIPT LANGUAGE=\"javascript\">\r\n<!--\r\n window.open (\"" + HttpUtility.JavaScriptStringEncode(sUrl) + "\", \"newwindow\", \"height=" + height.ToString() + ", width=" + width.ToString() + ", top=0, left=0, toolbar=no, menubar=no, scrollbars=no, resizable=no,location=no, status=no\");\r\n-->\r\n</SCRIPT>\r\n";

            page.ClientScript.RegisterClientScriptBlock(page.GetType(), Key, sOut);

        }
        /// <summary>
        /// 关闭window
        /// </summary>
        public static void CloseWindow(System.Web.UI.Page page)
        {
            string Key = Guid.NewGuid().ToString();

            string sOut = "<SCRIPT LANGUAGE=\"javascript\">\r\n<!--\r\n window.close();\r\n-->\r\n</SCRIPT>\r\n";

            page.ClientScript.RegisterClientScriptBlock(page.GetType(), Key, sOut);

        }
	}
}
