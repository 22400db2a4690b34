public partial class StudentCenter_CourseWare_OpenCourseList
{
    protected global::System.Web.UI.WebControls.Label lblCourseClassName;
    protected global::System.Web.UI.WebControls.GridView gwCourseWare;
}
