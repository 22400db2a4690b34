public partial class Admin_Site_Style_Default
{
    protected global::Admin_Site_Style_UserControl UserControl1;
}
