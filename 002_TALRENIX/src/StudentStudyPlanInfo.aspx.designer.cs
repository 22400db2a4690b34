public partial class StudentCenter_TeachingQuery_StudentStudyPlanInfo
{
    protected global::System.Web.UI.WebControls.FormView FormViewCredit;
    protected global::System.Web.UI.WebControls.GridView GridViewCourseInfo;
}
