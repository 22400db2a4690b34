public partial class TeacherCenter_Chat_Manage_Controls_ChatRoomList
{
    protected global::System.Web.UI.WebControls.GridView GridViewTb_e_ChatPlan;
}
