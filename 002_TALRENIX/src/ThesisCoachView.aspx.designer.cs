public partial class TeacherCenter_Thesis_ThesisCoachView
{
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.Label lblStudentCode;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
