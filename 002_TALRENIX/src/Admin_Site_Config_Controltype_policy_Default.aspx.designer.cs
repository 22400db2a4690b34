public partial class Admin_Site_Config_Controltype_policy_Default
{
    protected global::Admin_Site_Config_Paths_UserControl UserControl1;
}
