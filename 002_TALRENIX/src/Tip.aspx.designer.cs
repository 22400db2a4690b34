public partial class StudentCenter_Tip
{
    protected global::System.Web.UI.WebControls.Label lblErrorInfo;
    protected global::System.Web.UI.WebControls.DataGrid dgError;
}
