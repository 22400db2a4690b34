public partial class Admin_Site_FunctionType_DwDropDownList
{
    protected global::System.Web.UI.WebControls.DropDownList ddlUnit;
}
