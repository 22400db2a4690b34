<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarWeek" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>周视图</title>
    <script type="text/javascript">
        function openWindowReload(url, features) { window.open(url, '', features); }
        function onfocusit() { }
        function AddCalendar() { openWindowReload('CalendarWindow.aspx?WorkStyle=add', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblCurrentDate" runat="server" /></h3>
        <table width="100%">
            <tr valign="top">
                <td><asp:Label ID="lblOne" runat="server" /></td>
                <td><asp:Label ID="lblTwo" runat="server" /></td>
                <td><asp:Label ID="lblThree" runat="server" /></td>
                <td><asp:Label ID="lblFour" runat="server" /></td>
                <td><asp:Label ID="lblFive" runat="server" /></td>
                <td><asp:Label ID="lblSix" runat="server" /></td>
                <td><asp:Label ID="lblSeven" runat="server" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
