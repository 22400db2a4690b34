<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Chat_ChatBooking" %>
<%@ Register Src="~/TeacherCenter/Chat/Manage/Controls/ChatRoomList.ascx" TagName="ChatRoomList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑预约</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ChatRoomList ID="ChatRoomList1" runat="server" />
    </form>
</body>
</html>
