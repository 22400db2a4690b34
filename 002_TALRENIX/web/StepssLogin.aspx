<%@ Page Language="C#" AutoEventWireup="true" Inherits="StepssLogin" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>用户登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>密&nbsp;&nbsp;码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
        <asp:LinkButton ID="lbtnLogin" runat="server" Text="登录" OnClick="lbtnLogin_Click" />
    </form>
</body>
</html>
