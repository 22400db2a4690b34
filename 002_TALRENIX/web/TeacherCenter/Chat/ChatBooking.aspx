<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Chat_ChatBooking" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑预约</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
