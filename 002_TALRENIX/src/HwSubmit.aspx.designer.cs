public partial class StudentCenter_OfflineHw_HwSubmit
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_r_StudentJobRecord;
}
