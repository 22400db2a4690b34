public partial class Calendar_CalendarWeek
{
    protected global::System.Web.UI.WebControls.Label lblCurrentDate;
    protected global::System.Web.UI.WebControls.Label lblOne;
    protected global::System.Web.UI.WebControls.Label lblTwo;
    protected global::System.Web.UI.WebControls.Label lblThree;
    protected global::System.Web.UI.WebControls.Label lblFour;
    protected global::System.Web.UI.WebControls.Label lblFive;
    protected global::System.Web.UI.WebControls.Label lblSix;
    protected global::System.Web.UI.WebControls.Label lblSeven;
}
