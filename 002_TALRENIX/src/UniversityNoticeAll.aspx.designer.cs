public partial class StudentCenter_Notice_UniversityNoticeAll
{
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlMessageType;
    protected global::System.Web.UI.WebControls.GridView gwNotices;
}
