<%@ Page Language="C#" AutoEventWireup="true" Inherits="StepssLogin" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtUserName" runat="server" />
        <asp:TextBox ID="txtPassword" runat="server" />
        <asp:LinkButton ID="lbtnLogin" runat="server" OnClick="lbtnLogin_Click" />
    </form>
</body>
</html>
