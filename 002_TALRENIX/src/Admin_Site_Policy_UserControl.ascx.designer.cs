public partial class Admin_Site_Policy_UserControl
{
    protected global::TALRENIX.LMS.Controls.Public.CustomMuliView Views;
    protected global::System.Web.UI.WebControls.CheckBoxList cklsTypes;
}
