<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarDelete" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>删除日程</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblTip" runat="server" />
    </form>
</body>
</html>
