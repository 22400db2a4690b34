public partial class TeacherCenter_OfflineHw_MarkDetail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_r_StudentJobRecord;
}
