<%@ Page Language="C#" AutoEventWireup="true" Inherits="TALRENIX.LMS.WebBase.SetPassword" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改密码</title>
</head>
<body>
    <form runat="server">
        <p>用户：<asp:Literal ID="LiteralUser" runat="server" /></p>
        <p>原密码：<asp:TextBox ID="TextBoxOriginalPassword" runat="server" TextMode="Password" /></p>
        <p>新密码：<asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="ButtonChange" runat="server" Text="修改" OnClick="ButtonChange_Click" /></p>
    </form>
</body>
</html>
