public partial class Admin_Top
{
    protected global::System.Web.UI.WebControls.Label lblUserInfo;
    protected global::System.Web.UI.WebControls.DropDownList ddlEnvironments;
}
