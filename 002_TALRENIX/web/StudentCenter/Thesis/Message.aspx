<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_Message" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
        <asp:TextBox ID="txtMessage" runat="server" />
    </form>
</body>
</html>
