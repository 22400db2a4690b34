public partial class Admin_Interactive_MicroBlog_Default
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView grvMicroBlog;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox txtCreator;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnValid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHandle;
}
