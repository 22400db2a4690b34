public partial class StudentCenter_TeachingManage_StudentApplyExamGradeCheck
{
    protected global::System.Web.UI.WebControls.Label lblUniversity;
    protected global::System.Web.UI.WebControls.GridView GridViewUnApply;
    protected global::System.Web.UI.WebControls.GridView GridViewApply;
}
