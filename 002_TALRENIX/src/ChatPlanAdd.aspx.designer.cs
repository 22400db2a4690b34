public partial class Admin_Chat_ChatPlanAdd
{
    protected global::Admin_Chat_Controls_ChatPlanEdit CourseChatPlanEdit1;
}
