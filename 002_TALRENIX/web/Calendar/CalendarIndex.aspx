<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarIndex" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>日程安排</title>
</head>
<frameset rows="40,*">
    <frame name="fraTop" src="CalendarTop.aspx" />
    <frameset cols="240,*">
        <frame name="fraLeft" src="CalendarMonthWindow.aspx?currentTarget=<%= Server.UrlEncode(currentTarget) %>&amp;currentDate=<%= Server.UrlEncode(currentDate) %>" />
        <frame name="fraWork" src="CalendarShow.aspx?currentDate=<%= Server.UrlEncode(currentDate) %>" />
    </frameset>
</frameset>
</html>
