public partial class ChatPlanSearch
{
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource_ChatType;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlChatType;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
    protected global::TeacherCenter_Chat_Manage_Controls_CourseChatSearch CourseChatSearch1;
}
