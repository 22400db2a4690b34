public partial class StudentCenter_Thesis_ThesisComment
{
    protected global::System.Web.UI.WebControls.Label lbltachename;
    protected global::System.Web.UI.WebControls.Label lblTable;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblTrueName;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow showCustomThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblCustomThesisTheme;
}
