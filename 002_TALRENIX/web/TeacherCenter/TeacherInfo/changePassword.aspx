<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherInfo_ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        原密码：<asp:TextBox ID="TextBoxOriginalPassword" runat="server" TextMode="Password" />
        新密码：<asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
        <asp:Button ID="ButtonChange" runat="server" Text="修改" OnClick="ButtonChange_Click" />
    </form>
</body>
</html>
