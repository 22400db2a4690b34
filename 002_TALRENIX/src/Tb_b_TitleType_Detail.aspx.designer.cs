public partial class Tb_b_TitleType_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_b_TitleType;
}
