public partial class Admin_StaDataExport_OfflineJobSubmit
{
    protected global::System.Web.UI.WebControls.Label LabelTitle;
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
    protected global::Admin_StaDataExport_Controls_SubmitTaskList SubmitTaskList1;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.TextBox tbCondition;
    protected global::System.Web.UI.WebControls.Button btnExport;
    protected global::System.Web.UI.WebControls.Button btnExportDetail;
    protected global::System.Web.UI.WebControls.DropDownList ddlOfflineJobState;
    protected global::System.Web.UI.WebControls.DropDownList ddlSubmitState;
}
