/*
 * Message page: in PreInit it takes the previous page's master page, or a default one, and in Load
 * it shows WebUtil.TransferInfo and makes the return button go to WebUtil.TransferURL in the
 * browser. Both steps use the previous page only when PreviousPage is set, as it is after a
 * Server.Transfer or a cross-page post.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OEMSEWebBase;

public partial class SOLRARIXExercise_Message : System.Web.UI.Page
{
    protected Content Content1;
    protected Literal litMessage;
    protected Button btnReturn;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.btnReturn.Focus();
        if (PreviousPage != null)
        {
            this.litMessage.Text = WebUtil.TransferInfo;
            string url = WebUtil.TransferURL;
            if (url.StartsWith("~"))
            {
                // Expands an app-relative URL, for example "~/List.aspx" with AppPath "/lms"
                // becomes "/lms/List.aspx".
                url = WebUtil.AppPath + url.Substring(1);
            }
            // The trailing "return false" stops the button from posting back, so only the
            // client-side navigation happens.
            btnReturn.OnClientClick = "window.location.href='" + url + "'; return false";
        }
    }

    /// <summary>
    /// The master page can only be changed in PreInit, before the control tree is built.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        try
        {
            if (PreviousPage != null && PreviousPage.MasterPageFile != null)
            {
                MasterPageFile = PreviousPage.MasterPageFile;
            }
            else
            {
                MasterPageFile = "~/MasterPages/MasterPageInfomation.master";
            }
        }
        catch
        {
            throw new Exception("消息页模板调用出错！");
        }
    }
}
