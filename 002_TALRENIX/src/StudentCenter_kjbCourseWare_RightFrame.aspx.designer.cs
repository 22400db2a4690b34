public partial class StudentCenter_kjbCourseWare_RightFrame
{
    protected global::System.Web.UI.WebControls.Literal liCourseList;
}
