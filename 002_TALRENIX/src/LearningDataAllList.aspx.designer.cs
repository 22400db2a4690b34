public partial class StudentCenter_LearningData_LearningDataAllList
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
