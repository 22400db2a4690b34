public partial class Admin_Interactive_Group_Group
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView grvGroup;
    protected global::System.Web.UI.WebControls.DropDownList ddlGroupStatus;
    protected global::System.Web.UI.WebControls.DropDownList ddlGrupType;
    protected global::System.Web.UI.WebControls.TextBox txtCreator;
    protected global::System.Web.UI.WebControls.TextBox txtName;
    protected global::System.Web.UI.WebControls.TextBox txtDescription;
    protected global::System.Web.UI.WebControls.TextBox txtNotice;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnValid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHandle;
}
