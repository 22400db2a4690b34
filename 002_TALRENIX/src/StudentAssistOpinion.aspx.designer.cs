public partial class StudentCenter_TeachingQuery_StudentAssistOpinion
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::System.Web.UI.WebControls.GridView GridViewAssist;
}
