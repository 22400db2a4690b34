public partial class TeacherCenter_StudentInfo_StudentInfo
{
    protected global::System.Web.UI.WebControls.Label lblStudentInfo;
}
