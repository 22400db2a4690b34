public partial class StudentCenter_Notice_UniversityNotice
{
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblIssuedate;
    protected global::System.Web.UI.WebControls.Label lblContent;
    protected global::System.Web.UI.WebControls.Label lblAttach;
}
