public partial class StudentCenter_Controls_StudentSchoolList
{
    protected global::System.Web.UI.WebControls.DataList DataListStudentSchoolList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ECli;
}
