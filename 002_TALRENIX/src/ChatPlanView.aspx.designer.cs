public partial class Admin_Chat_ChatPlanView
{
    protected global::Admin_Chat_Controls_CourseChatPlanView CourseChatPlanView1;
}
