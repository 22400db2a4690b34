<%@ Page Language="C#" AutoEventWireup="true" Inherits="TALRENIX.LMS.WebBase.Student_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="LiteralLogo" runat="server" />
        <div class="loginBox">
            <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
            <p>密&nbsp;&nbsp;码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
            <p><input id="chkIsSaveUserInfo" type="checkbox" runat="server" /> 记住用户名和密码</p>
            <p><asp:LinkButton ID="lbtnLogin" runat="server" Text="登录" OnClick="lbtnLogin_Click" /></p>
            <p><asp:Literal ID="LiteralHelp" runat="server" /></p>
            <div id="divAskOpen" runat="server"></div>
        </div>
    </form>
</body>
</html>
