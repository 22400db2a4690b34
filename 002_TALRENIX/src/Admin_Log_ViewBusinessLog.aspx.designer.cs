public partial class Admin_Log_ViewBusinessLog
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvw_Message;
    protected global::System.Web.UI.WebControls.DropDownList ddlFunctionTypeList;
    protected global::Admin_Log_StaDataExport_Controls_DatetimeScope DatetimeScope1;
    protected global::System.Web.UI.WebControls.DropDownList ddlOperationTypeList;
    protected global::System.Web.UI.WebControls.TextBox tbusername;
}
