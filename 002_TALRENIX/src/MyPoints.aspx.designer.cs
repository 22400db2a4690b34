public partial class StudentCenter_Behavior_Mall_MyPoints
{
    protected global::System.Web.UI.WebControls.GridView reMyPoints;
    protected global::System.Web.UI.WebControls.Label MyTotalPoints;
    protected global::System.Web.UI.WebControls.Label ExchangedPoints;
    protected global::System.Web.UI.WebControls.Label PointsBalance;
}
