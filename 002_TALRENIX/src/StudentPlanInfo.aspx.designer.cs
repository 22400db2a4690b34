public partial class StudentCenter_TeachingQuery_StudentPlanInfo
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::System.Web.UI.WebControls.FormView FormViewCredit;
    protected global::System.Web.UI.WebControls.Label requestplan;
    protected global::System.Web.UI.WebControls.Label needrequest;
    protected global::System.Web.UI.WebControls.Label haverequest;
    protected global::System.Web.UI.WebControls.Label spexxrequest;
    protected global::System.Web.UI.WebControls.Label publicxxrequest;
    protected global::System.Web.UI.WebControls.Label lblTPlanRemark;
    protected global::System.Web.UI.WebControls.GridView GridViewCourse;
    protected global::System.Web.UI.WebControls.Label LabelSequence;
}
