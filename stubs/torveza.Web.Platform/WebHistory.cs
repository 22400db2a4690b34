// Small stand-in for torveza.Web.Platform, which no registry serves: only the page history tool
// that the pages call. WebHistory.Add keeps the pages a user opened, newest last, in the user's
// session.
using System.Collections.Generic;
using System.Web;

/// <summary>
/// One opened page: its title, the text of its link, its address, the target frame and the query.
/// </summary>
public class WebHistoryEntity
{
    public WebHistoryEntity(string title, string text, string url, string target, string query)
    {
        Title = title;
        Text = text;
        Url = url;
        Target = target;
        Query = query;
    }

    public string Title { get; private set; }
    public string Text { get; private set; }
    public string Url { get; private set; }
    public string Target { get; private set; }
    public string Query { get; private set; }
}

namespace torveza.Web.Platform.Tools
{
    /// <summary>
    /// The pages a user opened in this session.
    /// </summary>
    public static class WebHistory
    {
        private const string SessionKey = "torveza.Web.Platform.Tools.WebHistory";

        public static void Add(WebHistoryEntity entity)
        {
            Items.Add(entity);
        }

        private static List<WebHistoryEntity> Items
        {
            get
            {
                List<WebHistoryEntity> list = HttpContext.Current.Session[SessionKey] as List<WebHistoryEntity>;
                if (list == null)
                {
                    list = new List<WebHistoryEntity>();
                    HttpContext.Current.Session[SessionKey] = list;
                }
                return list;
            }
        }
    }
}
