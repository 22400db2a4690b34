public partial class SOLRARIXExercise_UserControl_test
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
