public partial class Admin_ErrorForm
{
    protected global::System.Web.UI.WebControls.Literal LiteralStackTrace;
    protected global::System.Web.UI.WebControls.Label MsgInfoText;
}
