public partial class Tb_e_PtScoreBatch_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_e_PtScoreBatch;
}
