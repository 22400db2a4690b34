public partial class Admin_Log_FunctionTypeAppoint
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvw_Message;
}
