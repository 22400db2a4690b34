public partial class Chat_CourseChatPlanView
{
    protected global::Chat_Controls_CourseChatPlanView CourseChatPlanView1;
}
