public partial class TeacherCenter_Chat_Manage_Controls_CourseChatSearch
{
    protected global::System.Web.UI.WebControls.GridView gvChatPlan;
    protected global::Ascx_PageSet PageSet1;
}
