/*
 * Gathers request helpers and typed access to appSettings values for the web pages.
 * ShowMessagePage stores a message and a return URL in the per-request HttpContext.Items and then
 * uses Server.Transfer to run the message page. Because the transfer keeps the same context, that
 * page reads the values back through TransferInfo and TransferURL. NeedLogin sends anonymous users
 * to the login page. The settings properties either fall back to a default when a key is missing
 * or malformed, or throw when the key is missing, depending on the property.
 */
using System;
using System.Web;
using System.Web.Security;

namespace OEMSEWebBase
{
	public class WebUtil
	{
        /// <summary>
        /// This is the app-relative page that ShowMessagePage transfers to.
        /// </summary>
        public static string MessagePage
        {
            get
            {
                return "~/Message.aspx";
            }
        }

        /// <summary>
        /// 获取传递过来的消息，只读!!!
        /// </summary>
        public static string TransferInfo
        {
            // Items lives only for the current request, so this is non-empty only inside the page
            // reached through ShowMessagePage; anywhere else it returns "".
            get
            {
                System.Web.HttpContext httpContext = HttpContext.Current;
                object obj = httpContext.Items["TransferInfo"];

                if (null != obj)
                    return obj.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// 原页面的url，只读
        /// </summary>
        public static string TransferURL
        {
            get
            {
                System.Web.HttpContext httpContext = HttpContext.Current;
                object url = httpContext.Items["TransferURL"];

                if (null != url)
                    return url.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// 显示传递消息页面
        /// </summary>
        public static void ShowMessagePage(string msg)
        {
            // UrlReferrer is null when the browser sent no Referer header, and then the message
            // page gets an empty return URL.
            if (HttpContext.Current.Request.UrlReferrer != null)
            {
                ShowMessagePage(msg, HttpContext.Current.Request.UrlReferrer.ToString());
            }
            else
            {
                ShowMessagePage(msg, "");
            }

        }

        /// <summary>
        /// 显示传递消息页面
        /// </summary>
        public static void ShowMessagePage(string msg, string url)
        {
            System.Web.HttpContext httpContext = HttpContext.Current;
            // Existing entries are removed first because Items.Add throws on a duplicate key,
            // which would make a second call in the same request fail.
            if (httpContext.Items["TransferInfo"] != null)
            {
                httpContext.Items.Remove("TransferInfo");
            }
            if (httpContext.Items["TransferURL"] != null)
            {
                httpContext.Items.Remove("TransferURL");
            }
            httpContext.Items.Add("TransferInfo", msg);
            httpContext.Items.Add("TransferURL", url);

            // Server.Transfer runs the message page in this request and ends execution of the
            // current page, so code after the call does not run.
            httpContext.Server.Transfer(MessagePage);

        }

        /// <summary>
        /// returnURL is appended exactly as given, whereas the parameterless overload URL-encodes
        /// the raw URL itself.
        /// </summary>
        public static void NeedLogin(string returnURL)
        {
            // Passing true ends the response, so the rest of the page does not run for anonymous
            // users.
            if (!HttpContext.Current.User.Identity.IsAuthenticated)
                HttpContext.Current.Response.Redirect("~/Login.aspx?ReturnURL=" + returnURL, true);
        }
        public static void NeedLogin()
        {
            System.Web.HttpContext httpContext = HttpContext.Current;

            if (!(HttpContext.Current.User.Identity.IsAuthenticated))
                httpContext.Response.Redirect("~/Login.aspx?ReturnURL=" + HttpUtility.UrlEncode(httpContext.Request.RawUrl), true);
        }

        /// <summary>
        /// 返回 ApplicationPath, 如果是根目录，则返回空字符串
        /// </summary>
        public static string AppPath
        {
            get
            {
                // ApplicationPath is "/" at the site root and "/app" under a virtual directory.
                // Returning "" at the root lets callers append a setting that starts with '/'
                // without getting a double slash.
                string appPath = HttpContext.Current.Request.ApplicationPath;
                if ("/" == appPath)
                    return "";
                else
                    return appPath;
            }
        }

        /// <summary>
        /// 获取Grid缺省的每页大小
        /// </summary>
        public static int GridPageSizeDefault
        {
            get
            {
                // TryParse fails on a missing key (null) or non-numeric text, which keeps 20; any
                // parsed integer is used as is, including zero or negatives.
                int outValue = 20;//默认20

                int parsedValue;
                if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings["GridPageSize"], out parsedValue))
                    outValue = parsedValue;

                return outValue;
            }
        }

        /// <summary>
        /// 参考资料附件根路径（虚拟）
        /// </summary>
        public static string ReferenceAttachmentRoot
        {
            get
            {
                // The setting is expected to start with '/', so "/app" plus "/Attachments" gives
                // "/app/Attachments". At the site root AppPath is "", which yields
                // "/Attachments". A missing key throws NullReferenceException.
                return AppPath + System.Configuration.ConfigurationManager.AppSettings["ReferenceAttachmentRoot"].ToString();
            }
        }
        /// <summary>
        /// 参考资料附件根路径（对应物理路径）
        /// </summary>
        public static string ReferenceAttachmentPhysicalPath
        {
            get
            {
                // "~" plus a setting like "/Attachments" gives "~/Attachments", which MapPath
                // turns into that folder under the application's physical root.
                return HttpContext.Current.Server.MapPath("~" + System.Configuration.ConfigurationManager.AppSettings["ReferenceAttachmentRoot"].ToString());
            }
        }

        /// <summary>
        /// 作业附件根路径（虚拟）
        /// </summary>
        public static string HomeworkAttachmentRoot
        {
            get
            {
                // This follows the same pattern as ReferenceAttachmentRoot, and
                // HomeworkAttachmentPhysicalPath below maps the same setting to disk.
                return AppPath + System.Configuration.ConfigurationManager.AppSettings["HomeworkAttachmentRoot"].ToString();
            }
        }
        /// <summary>
        /// 作业附件根路径（对应物理路径）
        /// </summary>
        public static string HomeworkAttachmentPhysicalPath
        {
            get
            {
                return HttpContext.Current.Server.MapPath("~" + System.Configuration.ConfigurationManager.AppSettings["HomeworkAttachmentRoot"].ToString());
            }
        }

        /// <summary>
        /// 试题库主机
        /// </summary>
        public static string ItemDBHost
        {
            get
            {
                // The host is returned without the AppPath prefix, and a missing key throws
                // NullReferenceException.
                return System.Configuration.ConfigurationManager.AppSettings["ItemDBHost"].ToString();
            }
        }
        public static string ItemDBRefRoot
        {
            get
            {
                // This uses the same setting as ItemDBRefPhysicalPath, one giving the virtual path
                // and the other the physical path.
                return AppPath + System.Configuration.ConfigurationManager.AppSettings["ItemDBRefRoot"].ToString();
            }
        }
        public static string ItemDBRefPhysicalPath
        {
            get
            {
                return HttpContext.Current.Server.MapPath("~" + System.Configuration.ConfigurationManager.AppSettings["ItemDBRefRoot"].ToString());
            }
        }
        
        /// <summary>
        /// 讨论区帖子附件在web上的虚拟路径
        /// </summary>
        public static string BbsPostAttachmentPath
        {
            get
            {
                return AppPath + System.Configuration.ConfigurationManager.AppSettings["BbsPostAttachmentPath"].ToString();
            }
        }

        /// <summary>
        /// 站内公告栏分类ID
        /// </summary>
        public static Guid AnnouncementCategoryId
        {
            get
            {
                // A missing key throws NullReferenceException, and a value not in Guid format
                // makes the constructor throw FormatException.
                return new Guid(System.Configuration.ConfigurationManager.AppSettings["AnnouncementCategoryId"].ToString());
            }
        }

        /// <summary>
        /// 站内公告栏要显示的条数
        /// </summary>
        public static int AnnouncementDisplayCount
        {
            get
            {
                int outValue = 10;//默认10

                int parsedValue;
                // Missing or non-numeric values keep the default of 10.
                if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings["AnnouncementDisplayCount"], out parsedValue))
                    outValue = parsedValue;

                return outValue;
            }
        }

        /// <summary>
        /// 被提醒重新提交作业的有效期天数
        /// </summary>
        public static int RejectHomeworkResubmitExpireDays
        {
            get
            {
                int outValue = 7;//默认7

                int parsedValue;
                // Missing or non-numeric values keep the default of 7 days.
                if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings["RejectHomeworkResubmitExpireDays"], out parsedValue))
                    outValue = parsedValue;

                return outValue;
            }
        }

        /// <summary>
        /// 获取当前URL的查询字符串，不包含?
        /// </summary>
        public static string GetQueryStringOfCurrentURL(System.Web.UI.Page page)
        {
            // RawUrl keeps the query's original encoding, so "/a.aspx?x=1&y=2" yields "x=1&y=2"; a
            // URL ending in '?' yields "".
            int iIndex = page.Request.RawUrl.IndexOf('?');
            if (iIndex < 0)
                return string.Empty;
            else
                return page.Request.RawUrl.Substring(iIndex + 1);
        }

        /// <summary>
        /// 任务完成全部作业后可不可以立刻进入讨论区
        /// </summary>
        public static bool EnterForumWhenTaskFinished
        {
            get
            {
                string sValue = "0";//默认0
                try
                {
                    // A missing key makes ToString throw NullReferenceException, which is caught,
                    // so sValue stays "0".
                    sValue = (System.Configuration.ConfigurationManager.AppSettings["EnterForumWhenTaskFinished"]).ToString();
                }
                catch (Exception)
                {

                }
                
                // Only the exact text "1" enables this, so "true" or " 1" give false.
                return (sValue == "1");
            }
        }
        /// <summary>
        /// Rijndael密钥
        /// </summary>
        public static string RijndaelKey
        {
            get
            {
                // Unlike most properties here, a missing key returns null instead of throwing.
                return System.Configuration.ConfigurationManager.AppSettings["RijndaelKey"];
            }
        }
	}
}
