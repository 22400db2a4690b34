public partial class StudentCenter_p_learning_Control_CourseClass
{
    protected global::System.Web.UI.WebControls.Literal LiteralClass;
    protected global::System.Web.UI.WebControls.Literal LiteralMore;
    protected global::System.Web.UI.WebControls.Repeater RepeaterCourse;
}
