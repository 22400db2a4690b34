<%@ Control Language="C#" AutoEventWireup="true" Inherits="Calendar_Controls_CalendarMonthWindow" %>
<%= strWeek %>
