public partial class StudentCenter_Chat_ChatBooking
{
    protected global::StudentCenter_Chat_ChatRoomList ChatRoomList1;
}
