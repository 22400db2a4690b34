public partial class TeacherCenter_StudentInfo_Studentlist
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gwStudent;
    protected global::System.Web.UI.WebControls.DropDownList CourseID;
    protected global::System.Web.UI.WebControls.Label lblLoginName;
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
}
