public partial class Inquiry_Controls_Tb_e_ColumnManager
{
    protected global::System.Web.UI.WebControls.GridView GridViewTb_e_Column;
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_e_Column;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDetail;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divList;
}
