/*
 * Adds page script helpers to JsUtil; the one here shows an alert and then sends the top window to
 * another address.
 */
using System;
using System.Web;
using OEMSEWebBase;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 页面客户端脚本（提示框、关闭窗口、跳转），在OEMSEWebBase.JsUtil之上
    /// </summary>
    public class JsUtility : JsUtil
    {
        /// <summary>
        /// 弹出消息框并使顶层窗口转到指定URL
        /// </summary>
        public static void MessageBoxAndReloadTop(string sMessageText, string sDescURL, System.Web.UI.Page page)
        {
            string sOut = "<Script Language='JavaScript'> \r\n";
            sOut = sOut + "   alert(\"" + HttpUtility.JavaScriptStringEncode(sMessageText) + "\"); \r\n";
            sOut = sOut + "   window.top.location=\"" + HttpUtility.JavaScriptStringEncode(sDescURL) + "\"; \r\n ";
            sOut = sOut + "</Script> \r\n";

            // A fresh Guid key keeps each call a separate script block, so two calls on one page
            // both run instead of the second being dropped as a duplicate.
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), Guid.NewGuid().ToString(), sOut);
        }
    }
}
