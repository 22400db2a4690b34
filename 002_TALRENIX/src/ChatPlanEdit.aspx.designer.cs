public partial class Admin_Chat_ChatPlanEdit
{
    protected global::Admin_Chat_Controls_ChatPlanEdit CourseChatPlanEdit1;
}
