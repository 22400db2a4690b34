public partial class Calendar_CalendarShow
{
    protected global::System.Web.UI.WebControls.Label lblCurrentDate;
    protected global::System.Web.UI.WebControls.DataGrid dgCalendar;
    protected global::System.Web.UI.WebControls.DataGrid dgAllDay;
}
