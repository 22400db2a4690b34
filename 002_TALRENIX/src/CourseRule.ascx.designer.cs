public partial class TeacherCenter_OnLineJob_Controls_CourseRule
{
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Rule;
    protected global::System.Web.UI.WebControls.Literal LiteralMessage;
}
