public partial class Tb_b_ChatType_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_b_ChatType;
}
