public partial class StudentCenter_Behavior_Mall_PointsDetail
{
    protected global::System.Web.UI.WebControls.GridView gv_PointsDetail;
}
