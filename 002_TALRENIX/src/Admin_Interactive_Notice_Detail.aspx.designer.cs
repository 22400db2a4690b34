public partial class Admin_Interactive_Notice_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewMessage;
    protected global::System.Web.UI.WebControls.Label lblTitle;
}
