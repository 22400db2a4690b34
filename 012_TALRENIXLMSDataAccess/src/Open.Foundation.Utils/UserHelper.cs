/*
 * Returns the client IP address of the current request.
 */
using System.Web;

namespace Open.Foundation.Utils
{
    /// <summary>
    /// 当前请求的用户信息
    /// </summary>
    public static class UserHelper
    {
        /// <summary>
        /// 用户的 IP 地址：经代理时取 X-Forwarded-For 的第一个地址
        /// </summary>
        public static string GetUserIp()
        {
            HttpContext context = HttpContext.Current;
            // Outside a request, such as on a background thread, the result is an empty string.
            if (context == null) return string.Empty;
            string forwarded = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            // For a header "A, B", the first entry A is returned with surrounding spaces trimmed.
            if (!string.IsNullOrEmpty(forwarded))
                return forwarded.Split(',')[0].Trim();
            return context.Request.UserHostAddress;
        }
    }
}
