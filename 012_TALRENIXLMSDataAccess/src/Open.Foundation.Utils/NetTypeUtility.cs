using System.Web;

namespace Open.Foundation.Utils
{
    /// <summary>
    /// 网络类型
    /// </summary>
    public enum NetType
    {
        /// <summary>
        /// 教育网
        /// </summary>
        Edu,
        /// <summary>
        /// 公网
        /// </summary>
        Com
    }

    /// <summary>
    /// 判断当前请求来自哪种网络
    /// </summary>
    public static class NetTypeUtility
    {
        /// <summary>
        /// 请求的主机名含 ".edu." 或以 ".edu" 结尾时为教育网，否则为公网
        /// </summary>
        public static NetType RequestNetType
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null) return NetType.Com;
                string host = context.Request.Url.Host.ToLower();
                return host.Contains(".edu.") || host.EndsWith(".edu") ? NetType.Edu : NetType.Com;
            }
        }
    }
}
