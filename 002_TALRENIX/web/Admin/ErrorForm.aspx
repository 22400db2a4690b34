<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ErrorForm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="LiteralStackTrace" runat="server" />
        <asp:Label ID="MsgInfoText" runat="server" />
    </form>
</body>
</html>
