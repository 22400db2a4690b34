public partial class StudentCenter_Thesis_ThemeTutorialdatum
{
    protected global::System.Web.UI.WebControls.Label lblTheme;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
