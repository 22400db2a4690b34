public partial class StudentCenter_kjbCourseWare_Control_OpenUserInfo
{
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.Label lblOpenStuNo;
}
