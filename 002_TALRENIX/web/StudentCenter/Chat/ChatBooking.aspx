<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Chat_ChatBooking" %>
<%@ Register Src="~/StudentCenter/Chat/ChatRoomList.ascx" TagName="ChatRoomList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>交流活动预约</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ChatRoomList ID="ChatRoomList1" runat="server" />
    </form>
</body>
</html>
