public partial class Student_HomeworkHistoryList
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.DetailsView DetailsView1;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.Label lblShowAnswerCondition;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Label lblDescription;
    protected global::System.Web.UI.WebControls.Label Label_ObjectiveScore;
    protected global::System.Web.UI.WebControls.Label Label_SubjectiveScore;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label lblSubmitTime;
    protected global::System.Web.UI.WebControls.Label lblMarkTime;
    protected global::System.Web.UI.WebControls.HyperLink hl_Review;
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource2;
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource3;
}
