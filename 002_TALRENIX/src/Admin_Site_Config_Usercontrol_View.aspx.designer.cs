public partial class Admin_Site_Config_Usercontrol_View
{
    protected global::Admin_Site_Config_Usercontrol_UserControl UserControl1;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnUpdate;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
