public partial class Calendar_CalendarMonth
{
    protected global::System.Web.UI.WebControls.Label lblMonth;
}
