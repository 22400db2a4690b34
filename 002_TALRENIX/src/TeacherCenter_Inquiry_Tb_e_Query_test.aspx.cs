/*
 * Acts on the url query value. A value containing "isclose" anywhere closes the browser window.
 * Otherwise '|' is turned back into '&', and the result is redirected to only if IsLocalUrl
 * accepts it; if not, the page renders normally.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class TeacherCenter_Inquiry_Tb_e_Query_test:System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!string.IsNullOrEmpty(Request.QueryString["url"]))
        {
            if (Request.QueryString["url"].IndexOf("isclose", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                Response.Write("<script language='javascript'>window.close();</script>");
                Response.End();
            }
            else
            {
                string target = Request.QueryString["url"].Replace('|', '&');
                if (IsLocalUrl(target))
                {
                    Response.Redirect(target);
                }
            }
        }
    }

    private static bool IsLocalUrl(string url)
    {
        foreach (char c in url)
        {
            if (char.IsControl(c))
            {
                return false;
            }
        }
        string trimmed = url.Trim();
        if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
        {
            return false;
        }
        Uri uri;
        return !Uri.TryCreate(trimmed, UriKind.Absolute, out uri) && trimmed.IndexOf(':') == -1
               || trimmed.StartsWith("~/") && trimmed.IndexOf("//", StringComparison.Ordinal) == -1 && trimmed.IndexOf('\\') == -1 && !Uri.TryCreate(trimmed, UriKind.Absolute, out uri)
               || IsRelativeWithQueryColon(trimmed);
    }

    private static bool IsRelativeWithQueryColon(string url)
    {
        int colon = url.IndexOf(':');
        int query = url.IndexOfAny(new char[] { '?', '#' });
        Uri uri;
        return colon != -1 && query != -1 && query < colon && !Uri.TryCreate(url, UriKind.Absolute, out uri);
    }
}
