namespace TALRENIX.LMS.WebBase
{
    public partial class ValidatePic
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
