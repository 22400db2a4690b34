public partial class Admin_MallManage_Mall_e_PointUnit
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gvPointUnit;
}
