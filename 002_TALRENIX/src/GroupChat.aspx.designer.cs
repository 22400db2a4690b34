public partial class Admin_Interactive_Group_GroupChat
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView grvGroupChat;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox txtGroupName;
    protected global::System.Web.UI.WebControls.TextBox txtSender;
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnValid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHandle;
}
