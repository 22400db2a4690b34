public partial class StudentCenter_Chat_UC_CourseChatBooking
{
    protected global::StudentCenter_Chat_ChatRoomList ChatRoomList1;
}
