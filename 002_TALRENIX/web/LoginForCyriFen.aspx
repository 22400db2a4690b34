<%@ Page Language="C#" AutoEventWireup="true" Inherits="LoginForCyriFen" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>用户登录</title>
</head>
<body>
    <form id="aspnetForm" runat="server">
        <p>用户名：<asp:TextBox ID="Txt_UserName" runat="server" /></p>
        <p>密&nbsp;&nbsp;码：<asp:TextBox ID="Txt_PassWord" runat="server" TextMode="Password" /></p>
        <asp:Button ID="Btn_Login" runat="server" Text="登录" OnClick="Btn_Login_Click" />
    </form>
</body>
</html>
