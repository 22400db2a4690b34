public partial class Calendar_CalendarSearch
{
    protected global::System.Web.UI.WebControls.DropDownList ddlBeginTime;
    protected global::System.Web.UI.WebControls.DropDownList ddlTime;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.RadioButtonList rblPosition;
    protected global::System.Web.UI.WebControls.DataGrid MyDataGrid;
}
