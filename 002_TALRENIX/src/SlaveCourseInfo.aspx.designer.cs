public partial class TeacherCenter_TeacherQuery_CourseInfo_SlaveCourseInfo
{
    protected global::System.Web.UI.WebControls.DropDownList CourseID;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.GridView gw_Course;
}
