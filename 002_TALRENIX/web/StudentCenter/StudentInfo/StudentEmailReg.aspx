<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_StudentEmailReg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>邮箱注册</title>
</head>
<body>
    <form id="form1" runat="server">
        学习卡号：<asp:TextBox ID="TextBoxOpenStudentCardNo" runat="server" /><br />
        邮箱：<asp:TextBox ID="TextBoxEmail" runat="server" /><br />
        密码：<asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" /><br />
        <asp:Button ID="ButtonRegister" runat="server" Text="注册" OnClick="ButtonRegister_Click" />
    </form>
</body>
</html>
