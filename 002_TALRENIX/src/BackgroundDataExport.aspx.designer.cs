public partial class Admin_StaDataExport_BackgroundDataExport
{
    protected global::System.Web.UI.WebControls.DropDownList ddlGroup;
    protected global::Admin_StaDataExport_Controls_SubmitTaskList SubmitTaskList1;
    protected global::System.Web.UI.WebControls.GridView gvw_Template;
    protected global::System.Web.UI.WebControls.Label lblName;
    protected global::System.Web.UI.WebControls.Label lblExample;
    protected global::System.Web.UI.WebControls.TextBox tbScript;
    protected global::System.Web.UI.WebControls.TextBox tbDescription;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
}
