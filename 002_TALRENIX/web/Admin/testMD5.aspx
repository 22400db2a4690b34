<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_testMD5" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>MD5</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
