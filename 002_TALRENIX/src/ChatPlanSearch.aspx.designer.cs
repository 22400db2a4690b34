public partial class ChatPlanSearch
{
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlChatType;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.Label BeginDate;
    protected global::System.Web.UI.WebControls.Label EndDate;
    protected global::Admin_ExResource_Controls_ResourceList CourseChatSearch1;
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource_ChatType;
}
