public partial class Admin_Site_Config_Controltype_policy_View
{
    protected global::Admin_Site_Policy_UserControl UserControl1;
}
