public partial class Admin_Evaluation_Controls_DistributeList
{
    protected global::System.Web.UI.WebControls.GridView gw_Distribute;
}
