<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_right" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="LblScroll" runat="server" />
        <asp:PlaceHolder ID="Area" runat="server" />
    </form>
</body>
</html>
