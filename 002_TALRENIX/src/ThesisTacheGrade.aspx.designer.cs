public partial class TeacherCenter_Thesis_ThesisTacheGrade
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.Label lblWriteBatch;
    protected global::System.Web.UI.WebControls.Label lblWriteTache;
    protected global::System.Web.UI.WebControls.Label lblThemeName;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
