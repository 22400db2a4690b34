public partial class StudentCenter_p_learning_CourseClassList
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}
