public partial class StudentCenter_E_Learning_Hub_Control_OpenUserInfo
{
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.Label lblOpenStuNo;
}
