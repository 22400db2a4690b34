public partial class StudentCenter_p_learning_RightFrame
{
    protected global::System.Web.UI.WebControls.Literal liCourseList;
}
