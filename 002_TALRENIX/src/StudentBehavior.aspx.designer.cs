public partial class StudentCenter_StudentInfo_StudentBehavior
{
    protected global::System.Web.UI.WebControls.GridView gwBeHavior;
}
