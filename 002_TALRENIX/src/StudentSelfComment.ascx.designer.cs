public partial class StudentCenter_Controls_StudentSelfComment
{
    protected global::System.Web.UI.WebControls.GridView gvFamily;
    protected global::System.Web.UI.WebControls.GridView gvResume;
    protected global::System.Web.UI.WebControls.Button btnNewFamily;
    protected global::System.Web.UI.WebControls.Button btnNewResume;
    protected global::System.Web.UI.WebControls.Button ButtonSelfCommandSave;
    protected global::System.Web.UI.WebControls.TextBox txtSelfCommand;
    protected global::System.Web.UI.WebControls.Label lblTitle;
}
