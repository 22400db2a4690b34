public partial class TeacherCenter_Controls_RelationCourseInfo
{
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.LinkButton lbViewSlaveCourse;
}
