public partial class TeacherCenter_Chat_Manage_CourseChatPlanEdit
{
    protected global::Admin_Chat_Controls_ChatPlanEdit CourseChatPlanEdit1;
}
