<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_Message" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>发送消息</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="titleLabel" runat="server" /></h3>
        <asp:HiddenField ID="usersHiddenField" runat="server" />
        <p><asp:Label ID="mesLabel" runat="server" />：<asp:TextBox ID="titleTextBox" runat="server" /></p>
        <p>内容：<asp:TextBox ID="ContentTextBox" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></p>
        <asp:Button ID="sendButton" runat="server" Text="发送" OnClick="sendButton_Click" />
    </form>
</body>
</html>
