public partial class Ascx_StudentSchoolList
{
    protected global::System.Web.UI.WebControls.DataList DataListStudentSchoolList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl liItem;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonStudentSchoolInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ECli;
}
