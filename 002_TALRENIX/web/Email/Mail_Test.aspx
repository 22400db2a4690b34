<%@ Page Language="C#" AutoEventWireup="true" Inherits="Email_Mail_Test" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>邮件帐户</title>
</head>
<body>
    <form id="form1" runat="server">
        帐户：<asp:TextBox ID="TextBoxAccount" runat="server" />@campus-mail.example
        <asp:Button ID="ButtonDelete" runat="server" Text="删除邮件帐户" OnClick="ButtonDelete_Click" />
    </form>
</body>
</html>
