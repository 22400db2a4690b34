public partial class Admin_Chat_Default
{
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource_ChatType;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlChatType;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
    protected global::Admin_Chat_Controls_CourseChatBooking CourseChatBooking1;
}
