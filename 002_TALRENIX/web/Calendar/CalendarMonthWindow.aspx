<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarMonthWindow" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>月历</title>
</head>
<body>
    <form id="form1" runat="server">
        <%= strWeek %>
    </form>
</body>
</html>
