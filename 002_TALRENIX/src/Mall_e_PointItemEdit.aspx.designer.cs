public partial class Admin_MallManage_Mall_e_PointItemEdit
{
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Button btnEdit;
    protected global::System.Web.UI.WebControls.TextBox txtPointItemCode;
    protected global::System.Web.UI.WebControls.TextBox txtPointItemName;
    protected global::System.Web.UI.WebControls.TextBox txtCommandFunc;
}
