<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarTop" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>日程安排</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="CalendarShow.aspx" target="fraWork">日</a>
        <a href="CalendarWeek.aspx" target="fraWork">周</a>
        <a href="CalendarMonth.aspx" target="fraWork">月</a>
        <a href="CalendarSearch.aspx" target="fraWork">查找</a>
        <a href="CalendarWindow.aspx?WorkStyle=add" target="_blank">增加任务</a>
    </form>
</body>
</html>
