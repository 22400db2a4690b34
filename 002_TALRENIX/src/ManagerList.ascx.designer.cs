public partial class Admin_CMS_ManagerList
{
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.TextBox BeginTime;
    protected global::System.Web.UI.WebControls.TextBox EndTime;
    protected global::System.Web.UI.WebControls.DropDownList ddlCatalogs;
    protected global::System.Web.UI.WebControls.DropDownList Status;
    protected global::System.Web.UI.WebControls.HyperLink btnAdd;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnAudit;
    protected global::System.Web.UI.WebControls.Button btnCancelAudit;
    protected global::System.Web.UI.WebControls.Button btnPublish;
    protected global::System.Web.UI.WebControls.Button btnCancelPublish;
}
