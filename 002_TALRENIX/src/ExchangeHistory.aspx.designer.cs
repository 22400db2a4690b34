public partial class StudentCenter_Behavior_Mall_ExchangeHistory
{
    protected global::StudentCenter_Behavior_Mall_Controls_MyExHistoryList MyExHistoryList1;
    protected global::System.Web.UI.WebControls.Label lblPointsTips;
}
