public partial class TeacherCenter_TeacherQuery_CourseInfo_CourseInfo
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_Course;
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::TeacherCenter_Controls_RelationCourseInfo RelationCourse1;
    protected global::System.Web.UI.WebControls.DropDownList CourseID;
}
