public partial class Admin_Site_Config_Paths_Default
{
    protected global::Admin_Site_Config_Paths_UserControl UserControl1;
}
