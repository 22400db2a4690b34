namespace TALRENIX.LMS.WebBase
{
    public partial class Message
    {
        protected global::System.Web.UI.WebControls.Content Content1;
        protected global::System.Web.UI.WebControls.Literal MsgInfoText;
        protected global::System.Web.UI.WebControls.Button ButtonReturnUrl;
    }
}
