public partial class TeacherCenter_Thesis_AuditCustomTheme
{
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.Label lblStudentCode;
    protected global::System.Web.UI.WebControls.Label lblTheme;
    protected global::System.Web.UI.WebControls.Label lblAuditState;
    protected global::System.Web.UI.WebControls.Label lblCustomThemeEditTime;
    protected global::System.Web.UI.WebControls.Label lblAuditTime;
    protected global::System.Web.UI.WebControls.TextBox txtCustomTheme;
    protected global::System.Web.UI.WebControls.Label waitState;
    protected global::System.Web.UI.WebControls.Label State;
    protected global::System.Web.UI.WebControls.Label TrAudit1;
    protected global::System.Web.UI.WebControls.Label TrAudit2;
    protected global::System.Web.UI.WebControls.Label TrAudit3;
    protected global::System.Web.UI.WebControls.Label TrAuditTime;
    protected global::System.Web.UI.WebControls.Label lblCustomTheme;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.TextBox txtMessage;
}
