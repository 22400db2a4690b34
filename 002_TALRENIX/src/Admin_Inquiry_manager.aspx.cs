/*
 * Prepares the inquiry manager control. It picks where the control returns to and records the
 * administrator as creator. It also installs a permission rule delegate that receives an inquiry
 * entity and throws when the current administrator may not act on it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;

public partial class Admin_Inquiry_manager : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A ReturnUrl that fails IsLocalUrl falls back to the inquiry list. An accepted one has
        // each '&' replaced by '|', e.g. "~/Admin/Inquiry/Default.aspx?ResourceType=a&p=2" becomes
        // "...?ResourceType=a|p=2".
        this.Manager1.RedirectUrl = !IsLocalUrl(Request["ReturnUrl"])
            ? "~/Admin/Inquiry/Default.aspx"
            : Request["ReturnUrl"].Replace('&', '|');
        this.Manager1.CreatorName = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
        this.Manager1.PowerRule = (obj, ex) =>
        {
            TALRENIX.LMS.BusinessEntities.Inquiry.Tb_e_Query entity = (TALRENIX.LMS.BusinessEntities.Inquiry.Tb_e_Query)obj;
            // Administrators whose role has ParentNodeID 0 pass for any inquiry. Every other role
            // passes only when the inquiry's CreateMan equals its own login name; otherwise the
            // exception is thrown.
            if (TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.ParentNodeID != 0
                && entity.CreateMan != TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName)
                throw new Exception("非调查问卷的创建者！");
        };
    }

    private static bool IsLocalUrl(string url)
    {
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
