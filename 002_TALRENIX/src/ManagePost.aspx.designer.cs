public partial class Admin_CMS_Post_ManagePost
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.DropDownList ddlCatalogs;
    protected global::System.Web.UI.WebControls.DropDownList Status;
    protected global::System.Web.UI.WebControls.HyperLink btnAdd;
    protected global::System.Web.UI.WebControls.TextBox BeginTime;
    protected global::System.Web.UI.WebControls.TextBox EndTime;
}
