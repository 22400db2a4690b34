<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_right" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <marquee><asp:Label ID="LblScroll" runat="server" /></marquee>
        <asp:PlaceHolder ID="Area" runat="server" />
    </form>
</body>
</html>
