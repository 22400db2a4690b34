namespace TALRENIX.LMS.WebBase
{
    public partial class UserRequestLogBegin
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
