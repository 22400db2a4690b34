/*
 * Keeps a user's recently accessed items in a browser cookie. Insert parses the list from the
 * request cookie, adds the item, trims the list to Items_Max entries and writes it back
 * URL-encoded as UTF-8 with a ten-day expiry. The getter rereads the request cookie on every call
 * and replaces the list field, so a later Insert on the same instance builds on what the getter
 * last parsed. Both members need HttpContext.Current and work only inside a web request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using TALRENIX.LMS.BusinessEntities.RecentAccess;

namespace TALRENIX.LMS.BusinessLogic.RecentAccess
{
    /// <summary>
    /// 个性化桌面：最近访问服务类
    /// </summary>
    public class RecentAccessLogic
    {
        string COOKIE_RECENTACCESSLIST_NAME = "RECENTACCESSLISTNAME";
        int Items_Max = 15;
        int ExpiresDays = 10;
        /// <summary>
        /// Loaded lazily by Insert and overwritten by the getter. Once it is set, Insert never
        /// rereads the request cookie, so repeated inserts on one instance accumulate in memory.
        /// </summary>
        RecentAccessList recentAccessList = null;

        public void Insert(RecentAccessItem item)
        {
            HttpCookie mcookie = null;
            if (recentAccessList == null)
            {
                mcookie = HttpContext.Current.Request.Cookies[COOKIE_RECENTACCESSLIST_NAME];
                if (mcookie == null || string.IsNullOrEmpty(mcookie.Value))
                {
                    recentAccessList = new RecentAccessList();
                }
                else
                {
                    // Any exception from parsing here propagates to the caller, unlike in the
                    // getter, which falls back to an empty list.
                    recentAccessList = new RecentAccessList(HttpUtility.UrlDecode(mcookie.Value, Encoding.GetEncoding("utf-8")));
                }
            }

            recentAccessList.Insert(item);
            //删除多余的项
            if (recentAccessList.RecentAccessItems.Count > Items_Max)
            {
                // Keeps the first Items_Max entries: with 18 items, RemoveRange(15, 3) drops
                // indices 15 to 17.
                recentAccessList.RecentAccessItems.RemoveRange(Items_Max, recentAccessList.RecentAccessItems.Count - Items_Max);
            }

            HttpCookie cookie = new HttpCookie(COOKIE_RECENTACCESSLIST_NAME,
                HttpUtility.UrlEncode(recentAccessList.ConvertToString(), Encoding.GetEncoding("utf-8")));
            cookie.Expires = DateTime.Now.AddDays(ExpiresDays);
            // Any cookie of the same name already set on this response is removed first, so
            // repeated inserts in one request send only the latest list.
            HttpContext.Current.Response.Cookies.Remove(COOKIE_RECENTACCESSLIST_NAME);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// 获取最近访问列表
        /// </summary>
        public List<RecentAccessItem> GetRecentAccessItems
        {
            get
            {
                HttpCookie mcookie = HttpContext.Current.Request.Cookies[COOKIE_RECENTACCESSLIST_NAME];
                // Only a missing cookie short-circuits here. An empty value still goes to the
                // parser, and any exception there yields an empty list.
                if (mcookie == null)    
                    return new List<RecentAccessItem>();
                else
                {
                    try
                    {
                        recentAccessList = new RecentAccessList(HttpUtility.UrlDecode(mcookie.Value, Encoding.GetEncoding("utf-8")));
                        return recentAccessList.RecentAccessItems;
                    }
                    catch (Exception)
                    {
                        return new List<RecentAccessItem>();
                    }
                }
                
            }
        }
    }
}
