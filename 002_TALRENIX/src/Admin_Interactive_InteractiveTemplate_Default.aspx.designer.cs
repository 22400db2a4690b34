public partial class Admin_Interactive_InteractiveTemplate_Default
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView grvTemplate;
}
