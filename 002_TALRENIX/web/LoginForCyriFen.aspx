<%@ Page Language="C#" AutoEventWireup="true" Inherits="LoginForCyriFen" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="aspnetForm" runat="server">
        <asp:TextBox ID="Txt_UserName" runat="server" />
        <asp:TextBox ID="Txt_PassWord" runat="server" />
        <asp:Button ID="Btn_Login" runat="server" OnClick="Btn_Login_Click" />
    </form>
</body>
</html>
