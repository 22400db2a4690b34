public partial class StudentCenter_CourseWare_OpenCourseWareList
{
    protected global::System.Web.UI.WebControls.Label lblCourseName;
    protected global::System.Web.UI.WebControls.DataList dlCourseware;
}
