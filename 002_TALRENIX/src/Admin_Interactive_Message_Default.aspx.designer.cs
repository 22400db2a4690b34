public partial class Admin_Interactive_Message_Default
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView grvMessage;
    protected global::System.Web.UI.WebControls.DropDownList ddlMessageType;
    protected global::System.Web.UI.WebControls.DropDownList ddlMessageStatus;
    protected global::System.Web.UI.WebControls.TextBox txtSender;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHandle;
}
