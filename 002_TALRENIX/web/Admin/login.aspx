<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>后台管理登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <%= ScriptText %>
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>密&nbsp;&nbsp;码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
        <p>验证码：<asp:TextBox ID="txtValidateNum" runat="server" /> <img src="ValidatePic.aspx" alt="验证码" />
            <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="txtValidateNum" ValidateEmptyText="true" OnServerValidate="CustomValidator1_ServerValidate" /></p>
        <p><asp:LinkButton ID="lbtnLogin" runat="server" Text="登录" OnClick="lbtnLogin_Click" /></p>
    </form>
</body>
</html>
