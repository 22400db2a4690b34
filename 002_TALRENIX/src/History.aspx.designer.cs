public partial class Admin_Site_Personalization_History
{
    protected global::System.Web.UI.WebControls.GridView gv_Paths;
    protected global::System.Web.UI.WebControls.DropDownList ddlRoles;
}
