/*
 * Marks the interface control's user type as teacher and takes a target URL from the raw request
 * URL. The target is assigned to the control only if it passes the same local-URL check the
 * inquiry manager page uses.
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
using ICSharpCode.SharpZipLib.Zip;

public partial class Admin_Inquiry_InterFace : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int index = Request.Url.ToString().IndexOf("?");
        this.Interface1.UserType = "teacher";
        // Skips past the first '?' plus four more characters, assuming the query starts with
        // "url=". E.g. ".../InterFace.aspx?url=~/Inquiry/View.aspx" yields "~/Inquiry/View.aspx".
        // The remainder is taken undecoded, including any later '&' parameters.
        string redirectUrl = Request.Url.ToString().Substring(index + "?url=".Length);
        // If the check fails, RedirectUrl is not assigned and keeps whatever value the control
        // already holds.
        if (IsLocalUrl(redirectUrl))
            this.Interface1.RedirectUrl = redirectUrl;
    }

    private static bool IsLocalUrl(string url)
    {
        // Same rules as the manager page's check: no control or whitespace characters, no leading
        // "//", "/\" or "\", and nothing that parses as an absolute URI.
        if (string.IsNullOrEmpty(url))
            return false;
        foreach (char c in url)
        {
            if (char.IsControl(c) || char.IsWhiteSpace(c))
                return false;
        }
        if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            return false;
        Uri uri;
        return !Uri.TryCreate(url, UriKind.Absolute, out uri);
    }
}
