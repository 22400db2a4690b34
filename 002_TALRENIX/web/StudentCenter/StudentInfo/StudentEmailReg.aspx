<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_StudentEmailReg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="TextBoxOpenStudentCardNo" runat="server" />
        <asp:TextBox ID="TextBoxEmail" runat="server" />
        <asp:TextBox ID="TextBoxPassword" runat="server" />
        <asp:Button ID="ButtonRegister" runat="server" OnClick="ButtonRegister_Click" />
    </form>
</body>
</html>
