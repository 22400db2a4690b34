public partial class TeacherCenter_CourseWare_CourseWareList
{
    protected global::System.Web.UI.WebControls.DataList dlCourseware;
}
