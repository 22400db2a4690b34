public partial class Admin_MallManage_Mall_r_PointsRuleDetailEdit
{
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Button btnEdit;
    protected global::System.Web.UI.WebControls.DropDownList ddlPointRuleName;
    protected global::System.Web.UI.WebControls.DropDownList ddlPointItemName;
    protected global::System.Web.UI.WebControls.DropDownList ddlRuleStatus;
    protected global::System.Web.UI.WebControls.DropDownList ddlPointUnitName;
    protected global::System.Web.UI.WebControls.TextBox txtUnitPoints;
    protected global::System.Web.UI.WebControls.TextBox txtMaxPoints;
    protected global::System.Web.UI.WebControls.TextBox txtPreDays;
    protected global::System.Web.UI.WebControls.TextBox txtRuleExplain;
}
