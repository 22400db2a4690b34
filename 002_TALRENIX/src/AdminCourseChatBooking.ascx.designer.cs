public partial class Admin_Chat_Controls_CourseChatBooking
{
    protected global::System.Web.UI.WebControls.GridView gvChatPlan;
    protected global::Ascx_PageSet PageSet1;
}
