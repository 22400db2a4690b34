/*
 * Builds URLs for the site serving the current request: the site ID comes from the page handler,
 * which must be a CustomPage, the host from the request URL, and the per-site root and pages from
 * the "PortalConfig" configuration section. Configured pages pass through GetSitePageUrl, which
 * prefixes the application path when the host maps to a site and the site root otherwise. Every
 * public member except GetPortalConfigInstance reads HttpContext.Current.
 */
using System;
using System.Web; 

namespace TALRENIX.LMS.WebBase
{ 

    public class PortalUtility
    {
        public static PortalConfig GetPortalConfigInstance()
        {
            return (PortalConfig)System.Configuration.ConfigurationManager.GetSection("PortalConfig");
        }

        #region 读取当前站点标识（这两个属性实际是一样的，因为已经作为页面的一个属性）
        /// <summary>
        /// 获取当前站点网整域名称
        /// </summary>
        public static string CurrentSiteDomain
        {
            // Host name only; the port and scheme are not included.
            get { return System.Web.HttpContext.Current.Request.Url.Host; }
        }
        /// <summary>
        /// 获取当前站点编号
        /// </summary>
        public static int CurrentSiteID
        {
            get
            { 
                int id = 0;
                try {
                    // Any failure here surfaces as the generic exception below, which carries the
                    // request path instead of the original exception; this covers a handler that
                    // is not a CustomPage as well as a null SiteSetting.
                    CustomPage page = (CustomPage)System.Web.HttpContext.Current.Handler;
                    id = page.SiteSetting.SettingID;
                }
                catch {
                    throw new Exception(string.Format("页面{0}没有继承OES.LMS.WebBase.CustomPage！", System.Web.HttpContext.Current.Request.Path));
                }
                return id;
            }
        }
        #endregion
        /// <summary>
        /// 获取当前站点链接（如果当前站点域名存在，返回相对路径，否则返回绝对路径）
        /// </summary>
        /// <param name="pageUrl"></param>
        /// <returns></returns>
        public static string GetSitePageUrl(string pageUrl)
        {
            // A non-zero site ID for the host counts as a match, which makes the result relative
            // to the application path instead of the site root.
            bool IsMatch = (PortalUtility.GetPortalConfigInstance().getSiteIDByHost(PortalUtility.CurrentSiteDomain, false) != 0);
            return GetSitePageUrl(IsMatch, PortalUtility.CurrentSiteID, pageUrl);
        }
        /// <summary>
        /// 获取当前站点的首页
        /// </summary> 
        public static string CurrentSiteDefaultPage
        {
            get
            {
                return GetSitePageUrl(PortalUtility.GetPortalConfigInstance().GetSiteDefaultPage(PortalUtility.CurrentSiteID));
            }
        }
        //获取当前站点的根目录
        public static string CurrentSiteRoot
        {
            get
            {
                return PortalUtility.GetPortalConfigInstance().GetSiteRoot(PortalUtility.CurrentSiteID);
            }
        }
        /// <summary>
        /// 获取当前站点的登录页
        /// </summary>
        public static string CurrentSiteLoginPage
        {
            get
            {
                return GetSitePageUrl(PortalUtility.GetPortalConfigInstance().GetSiteLoginPage(PortalUtility.CurrentSiteID));
            }
        }

        #region Private Methods
        private static  string GetSitePageUrl(bool domainIsMatch, int siteID, string pageUrl)
        {
            // Only the part before "?" is lowercased, so query values keep their case:
            // "Course/List.aspx?ID=Ab" becomes "/course/list.aspx?ID=Ab".
            if (!pageUrl.StartsWith("/")) { pageUrl = "/" + pageUrl; }
            int  index = pageUrl.IndexOf("?");
            if (index > 0)
            {
                pageUrl = pageUrl.Substring(0, index).ToLower() + pageUrl.Substring(index);
            }
            else pageUrl = pageUrl.ToLower();
            string siteRoot = PortalUtility.GetPortalConfigInstance().GetSiteRoot(siteID);
            string tmpUrl = pageUrl.Replace(siteRoot.ToLower(), "");
            string webAppPath = string.IsNullOrEmpty(WebUtility.AppPath) ? "/" : WebUtility.AppPath.ToLower();
            // If the site root is not in the URL but the application path is, the normalized URL
            // is returned as is. With an empty AppPath the "/" test always passes, so any URL
            // without the site root comes back unchanged.
            if (tmpUrl.Equals(pageUrl) && (pageUrl.IndexOf(webAppPath) != -1 )) return pageUrl;
            if (!string.IsNullOrEmpty(WebUtility.AppPath))
            {
                tmpUrl = tmpUrl.Replace(WebUtility.AppPath.ToLower(), "");
            }
            if (!tmpUrl.StartsWith("/"))tmpUrl = "/" + tmpUrl;

            // Example with AppPath "/lms" and site root "/site1": "/site1/login.aspx" becomes
            // "/lms/login.aspx" on a matched host and "/site1/login.aspx" otherwise.
            if (domainIsMatch) return string.Format("{0}{1}", WebUtility.AppPath, tmpUrl);
            else  return string.Format("{0}{1}",siteRoot, tmpUrl);
        }
        #endregion
    }

}
