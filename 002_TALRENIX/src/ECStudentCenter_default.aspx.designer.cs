public partial class ECStudentCenter_default
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::Ascx_StudentSchoolList StudentSchoolList1;
    protected global::System.Web.UI.WebControls.GridView GridViewCourse;
}
