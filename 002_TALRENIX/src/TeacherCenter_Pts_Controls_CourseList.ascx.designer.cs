public partial class TeacherCenter_Pts_Controls_CourseList
{
    protected global::System.Web.UI.WebControls.CheckBoxList cblCourse;
    protected global::System.Web.UI.WebControls.CheckBox cbAll;
}
