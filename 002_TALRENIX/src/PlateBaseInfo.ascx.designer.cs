public partial class Admin_Evaluation_Controls_PlateBaseInfo
{
    protected global::System.Web.UI.WebControls.TextBox txtPlateName;
    protected global::System.Web.UI.WebControls.RadioButtonList rblObject;
    protected global::System.Web.UI.WebControls.RadioButtonList rblStatus;
    protected global::System.Web.UI.WebControls.RadioButtonList rblRepeat;
    protected global::System.Web.UI.WebControls.RadioButtonList rblViewResult;
    protected global::System.Web.UI.WebControls.CheckBox cbOther;
    protected global::System.Web.UI.WebControls.TextBox txtOtherTitle;
    protected global::System.Web.UI.WebControls.TextBox txtAllItems;
    protected global::System.Web.UI.WebControls.Label lblAllItems;
}
