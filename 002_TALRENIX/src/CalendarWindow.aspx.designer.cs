public partial class Calendar_CalendarWindow
{
    protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.LinkButton lbtnSave;
    protected global::System.Web.UI.WebControls.Label lblKey;
    protected global::System.Web.UI.WebControls.Label lblWorkStyle;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlBeginTime;
    protected global::System.Web.UI.WebControls.DropDownList ddlEndTime;
    protected global::System.Web.UI.WebControls.RadioButtonList rblLevel;
    protected global::System.Web.UI.WebControls.CheckBox chkIsAllDay;
}
