<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_BaseServiceTest_EmailTest" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtContent" runat="server" />
        <asp:TextBox ID="txtEmail" runat="server" />
        <asp:Button ID="btnSendEmail" runat="server" OnClick="btnSendEmail_Click" />
    </form>
</body>
</html>
