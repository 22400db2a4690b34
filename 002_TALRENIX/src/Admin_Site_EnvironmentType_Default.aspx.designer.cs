public partial class Admin_Site_EnvironmentType_Default
{
    protected global::Admin_Site_EnvironmentType_UserControl UserControl1;
}
