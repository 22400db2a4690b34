public partial class StudentCenter_p_learning_CourseClassListAll
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}
