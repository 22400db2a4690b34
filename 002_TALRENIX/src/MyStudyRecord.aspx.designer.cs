public partial class StudentCenter_p_learning_MyStudyRecord
{
    protected global::System.Web.UI.WebControls.GridView gwRecords;
}
