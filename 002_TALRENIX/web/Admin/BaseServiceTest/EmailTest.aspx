<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_BaseServiceTest_EmailTest" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>邮件配置测试</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>收件人</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
            <tr><td>内容</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
        <asp:Button ID="btnSendEmail" runat="server" Text="发送测试邮件" OnClick="btnSendEmail_Click" />
    </form>
</body>
</html>
