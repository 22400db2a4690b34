<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarMonth" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>月视图</title>
    <script type="text/javascript">
        function openWindowReload(url, features) { window.open(url, '', features); }
        function onfocusit() { }
        function AddCalendar() { openWindowReload('CalendarWindow.aspx?WorkStyle=add', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblMonth" runat="server" />
    </form>
</body>
</html>
