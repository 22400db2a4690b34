public partial class Admin_Log_ViewFunctionType
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
