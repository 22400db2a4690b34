public partial class StudentCenter_Thesis_HistoryGrade
{
    protected global::System.Web.UI.WebControls.Label lblPrompt;
    protected global::System.Web.UI.WebControls.DropDownList ddlWritebatch;
    protected global::System.Web.UI.WebControls.Label lblAuditMark;
    protected global::System.Web.UI.WebControls.Label lblAuditMarkMemo;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
