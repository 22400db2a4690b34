<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_FindTeacher" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gridUsers" runat="server" OnRowDataBound="gridUsers_RowDataBound" />
        <asp:TextBox ID="txtRealName" runat="server" />
        <asp:TextBox ID="txtUserName" runat="server" />
        <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
    </form>
</body>
</html>
