public partial class LMSReports_Ascx_ReportAddForUserRole
{
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Repeater Repeater2;
}
