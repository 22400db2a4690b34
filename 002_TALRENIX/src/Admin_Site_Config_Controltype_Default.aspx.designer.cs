public partial class Admin_Site_Config_Controltype_Default
{
    protected global::Admin_Site_Config_Controltype_UserControl UserControl1;
}
