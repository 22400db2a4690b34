public partial class Admin_MallManage_Mall_e_PointUnitEdit
{
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Button btnEdit;
    protected global::System.Web.UI.WebControls.TextBox txtPointUnitCode;
    protected global::System.Web.UI.WebControls.TextBox txtPointUnitName;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
}
