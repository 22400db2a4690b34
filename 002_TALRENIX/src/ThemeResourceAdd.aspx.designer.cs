public partial class StudentCenter_Thesis_ThemeResourceAdd
{
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox txtTipicword;
    protected global::System.Web.UI.WebControls.TextBox txtThesisType;
    protected global::System.Web.UI.WebControls.TextBox txtDescription;
    protected global::System.Web.UI.WebControls.TextBox txtWritedemand;
}
