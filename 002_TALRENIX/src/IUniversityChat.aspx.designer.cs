public partial class StudentCenter_Chat_IUniversityChat
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
