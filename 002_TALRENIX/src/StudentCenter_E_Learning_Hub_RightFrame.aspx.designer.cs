public partial class StudentCenter_E_Learning_Hub_RightFrame
{
    protected global::System.Web.UI.WebControls.Literal liCourseList;
}
