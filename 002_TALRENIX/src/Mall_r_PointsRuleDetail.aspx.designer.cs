public partial class Admin_MallManage_Mall_r_PointsRuleDetail
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvPointsRuleDetail;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
}
