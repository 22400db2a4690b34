public partial class StudentCenter_LearningData_LearningData
{
    protected global::System.Web.UI.WebControls.Literal LearningData;
}
