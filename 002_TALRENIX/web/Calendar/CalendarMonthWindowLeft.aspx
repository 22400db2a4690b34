<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarMonthWindowLeft" %>
<%@ Register Src="~/Calendar/Controls/CalendarMonthWindow.ascx" TagName="CalendarMonthWindow" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>月历</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CalendarMonthWindow ID="CalendarMonthWindow1" runat="server" />
    </form>
</body>
</html>
