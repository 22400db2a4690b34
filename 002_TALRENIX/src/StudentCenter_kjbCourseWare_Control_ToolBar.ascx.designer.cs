public partial class StudentCenter_kjbCourseWare_Control_ToolBar
{
    protected global::System.Web.UI.WebControls.HyperLink hlDigitalLibrary;
}
