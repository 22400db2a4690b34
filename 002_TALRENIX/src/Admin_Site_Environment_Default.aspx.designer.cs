public partial class Admin_Site_Environment_Default
{
    protected global::Admin_Site_Environment_UserControl UserControl1;
}
