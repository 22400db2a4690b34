namespace TALRENIX.LMS.WebBase
{
    public partial class UserRequestLogEnd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
