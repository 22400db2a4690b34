public partial class DigitalLibrary
{
    protected global::System.Web.UI.WebControls.Content Content1;
}
