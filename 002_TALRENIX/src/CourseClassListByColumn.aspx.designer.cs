public partial class StudentCenter_p_learning_CourseClassListByColumn
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Label lColumnName;
}
