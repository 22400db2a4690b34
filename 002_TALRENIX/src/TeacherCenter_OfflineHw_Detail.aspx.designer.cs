public partial class TeacherCenter_OfflineHw_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_e_OffLineJob;
}
