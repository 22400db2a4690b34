public partial class StudentCenter_Controls_Evaluation
{
    protected global::System.Web.UI.WebControls.Repeater repeaterItems;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.Label LabelOther;
}
