public partial class Admin_Site_Personalization_Default
{
    protected global::System.Web.UI.WebControls.GridView gv_Paths;
}
