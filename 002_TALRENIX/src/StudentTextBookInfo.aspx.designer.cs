public partial class StudentCenter_TeachingQuery_StudentTextBookInfo
{
    protected global::System.Web.UI.WebControls.GridView gwBook;
}
