public partial class Admin_Interactive_InteractiveTemplate_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewInteractiveTemplate;
    protected global::System.Web.UI.WebControls.Label lblTitle;
}
