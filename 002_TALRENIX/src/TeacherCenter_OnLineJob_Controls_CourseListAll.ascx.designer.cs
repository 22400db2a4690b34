public partial class TeacherCenter_OnLineJob_Controls_CourseListAll
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.TextBox CourseName;
    protected global::System.Web.UI.WebControls.Button btnQuery;
    protected global::System.Web.UI.WebControls.GridView gw_Course;
    protected global::System.Web.UI.WebControls.CheckBox ChkAll;
    protected global::System.Web.UI.WebControls.CheckBox ChkOption;
}
