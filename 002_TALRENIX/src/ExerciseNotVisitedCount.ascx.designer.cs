public partial class StudentCenter_Controls_ExerciseNotVisitedCount
{
    protected global::System.Web.UI.WebControls.Panel PanelCount;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl OffLineJob;
    protected global::System.Web.UI.WebControls.Literal LiteralOfflineJobCount;
}
