/*
 * Shows a count and a download link taken from the query string, plus a link back to the job's
 * Mark page. All work happens only on the first request, and only when both url and icount are
 * present. The count is HTML-encoded, and the link is written only when IsWebLink accepts the
 * decoded URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TeacherCenter_OfflineHw_MarkOutPutFiles : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["url"] != null && Request.QueryString["icount"] != null)
            {
                Literal1.Text = HttpUtility.HtmlEncode(Request.QueryString["icount"].ToString());
                string fileUrl = Server.UrlDecode(Request.QueryString["url"].ToString()).Trim();
                if (IsWebLink(fileUrl))
                {
                    Literal2.Text = "<a href=\"" + HttpUtility.HtmlEncode(fileUrl) + "\">文件下载</a>";
                }
                LinkButton2.PostBackUrl = Server.UrlDecode(string.Format("Mark.aspx?JobID={0}", Request.QueryString["JobID"].ToString()));
            }
        }
    }

    /// <summary>
    /// An absolute URI passes only with an http or https scheme. A relative one passes if it has no
    /// colon, or if a '/', '?' or '#' comes before the first colon; for example, "a/b:c" passes and
    /// "x:y" fails.
    /// </summary>
    private static bool IsWebLink(string url)
    {
        Uri uri;
        if (Uri.TryCreate(url, UriKind.Absolute, out uri))
        {
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }
        int colon = url.IndexOf(':');
        int pathStart = url.IndexOfAny(new char[] { '/', '?', '#' });
        return colon < 0 || (pathStart >= 0 && pathStart < colon);
    }
}
