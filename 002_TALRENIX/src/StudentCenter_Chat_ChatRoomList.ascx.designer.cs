public partial class StudentCenter_Chat_ChatRoomList
{
    protected global::System.Web.UI.WebControls.GridView GridViewTb_e_ChatPlan;
}
