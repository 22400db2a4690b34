public partial class StudentCenter_p_learning_OpenCourseList
{
    protected global::System.Web.UI.WebControls.Label lblCourseClassName;
    protected global::System.Web.UI.WebControls.GridView gwCourseWare;
}
