<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="ButtonChange" runat="server" OnClick="ButtonChange_Click" />
        <asp:TextBox ID="TextBoxOriginalPassword" runat="server" />
        <asp:TextBox ID="TextBoxPassword" runat="server" />
    </form>
</body>
</html>
