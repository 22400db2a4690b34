public partial class StudentCenter_Behavior_Mall_MyResource
{
    protected global::StudentCenter_Behavior_Mall_Controls_MyResourceList MyResourceList1;
    protected global::System.Web.UI.WebControls.DropDownList ddlResType;
    protected global::System.Web.UI.WebControls.Label lblPointsTips;
    protected global::System.Web.UI.WebControls.TextBox txtResourceName;
}
