public partial class TeacherCenter_Pts_RateView
{
    protected global::System.Web.UI.WebControls.GridView GridViewPtsDetail;
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.Label LblBatch;
    protected global::System.Web.UI.WebControls.GridView gw_Export;
}
