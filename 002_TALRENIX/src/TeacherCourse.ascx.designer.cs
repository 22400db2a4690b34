public partial class TeacherCenter_Controls_TeacherCourse
{
    protected global::System.Web.UI.WebControls.Repeater TeacherCourse;
}
