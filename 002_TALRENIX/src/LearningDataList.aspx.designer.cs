public partial class StudentCenter_LearningData_LearningDataList
{
    protected global::System.Web.UI.WebControls.GridView gw_Article;
}
