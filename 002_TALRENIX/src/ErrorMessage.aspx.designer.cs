public partial class StudentCenter_GraduateManage_ErrorMessage
{
    protected global::System.Web.UI.WebControls.Label lblErrorInfo;
    protected global::System.Web.UI.WebControls.DataGrid dgError;
}
