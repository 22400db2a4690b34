public partial class Editor_Editor
{
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtVal;
}
