public partial class TeacherCenter_TeacherQuery_Bulletin_InfoFeedBack
{
    protected global::System.Web.UI.WebControls.Label lblCourseName;
    protected global::System.Web.UI.WebControls.Label lblMainHead;
    protected global::System.Web.UI.WebControls.Label lblColumnName;
    protected global::System.Web.UI.WebControls.Label lblLoginName;
    protected global::System.Web.UI.WebControls.Label lblSendObjectID;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.GridView gwFeedBack;
    protected global::System.Web.UI.WebControls.TextBox txtProposal;
}
