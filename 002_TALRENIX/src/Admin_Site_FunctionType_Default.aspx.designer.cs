public partial class Admin_Site_FunctionType_Default
{
    protected global::Admin_Site_FunctionType_UserControl UserControl1;
}
