public partial class Calendar_CalendarDelete
{
    protected global::System.Web.UI.WebControls.Label lblTip;
}
