public partial class StudentCenter_p_learning_OpenCourseWareListPLearning
{
    protected global::System.Web.UI.WebControls.Label lblCourseName;
    protected global::System.Web.UI.WebControls.GridView gwCourseWare;
}
