public partial class Admin_Log_ViewOperationType
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvw_Message;
    protected global::System.Web.UI.WebControls.DropDownList ddlFunctionType;
    protected global::System.Web.UI.WebControls.HyperLink lkAdd;
}
