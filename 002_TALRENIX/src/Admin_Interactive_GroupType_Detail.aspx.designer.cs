public partial class Admin_Interactive_GroupType_Detail
{
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewGroupType;
    protected global::System.Web.UI.WebControls.Label lblTitle;
}
