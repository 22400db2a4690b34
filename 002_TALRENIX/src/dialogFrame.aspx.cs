/*
 * Sets the src of the Container frame to the url query value, after IsLocalUrl accepts it, and
 * appends every other query pair. For example, ?url=a.aspx&x=1&y=2 gives a.aspx?x=1&y=2; a
 * rejected url leaves src unset.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;

using Open.Security;

using ICSharpCode.SharpZipLib.Zip;



public class OpenTestPaper_Dialog_DialogFrame : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Container;

    protected void Page_Load(object sender, EventArgs e)
    {
        string url = Request.QueryString["url"];
        if (!IsLocalUrl(url))
            return;
        string[] arrKeys = Request.QueryString.AllKeys;
        string queryString = "";
        foreach (string key in arrKeys)
        {
            if (key != "url")
                queryString += key + "=" + Request.QueryString[key] + "&";
        }
        if (queryString != "")
        {
            // Substring drops the trailing '&' left by the loop.
            url += "?" + queryString.Substring(0, queryString.Length - 1);
        }
        Container.Attributes.Add("src", url);
    }

    private static bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
            return false;
        foreach (char c in url)
        {
            if (c < ' ')
                return false;
        }
        string s = url.Trim().Replace('\\', '/');
        if (s.StartsWith("//"))
            return false;
        int colon = s.IndexOf(':');
        if (colon < 0)
            return true;
        int sep = s.IndexOfAny(new char[] { '/', '?', '#' });
        return sep >= 0 && sep < colon;
    }
}
