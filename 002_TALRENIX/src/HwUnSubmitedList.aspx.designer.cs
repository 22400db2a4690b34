public partial class StudentCenter_OfflineHw_HwUnSubmitedList
{
    protected global::System.Web.UI.WebControls.GridView gv_UnSubmitedOfflineJob;
}
