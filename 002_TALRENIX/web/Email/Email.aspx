<%@ Page Language="C#" AutoEventWireup="true" Inherits="Email_Email" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>电子邮件</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblResult" runat="server" />
    </form>
</body>
</html>
