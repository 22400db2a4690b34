public partial class Admin_Log_StaDataExport_Controls_DatetimeScope
{
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
}
