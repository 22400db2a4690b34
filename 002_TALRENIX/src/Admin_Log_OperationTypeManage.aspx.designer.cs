public partial class Admin_Log_OperationTypeManage
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvw_Message;
}
