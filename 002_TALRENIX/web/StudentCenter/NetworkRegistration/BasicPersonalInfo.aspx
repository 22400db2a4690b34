<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_NetworkRegistration_BasicPersonalInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="TextBoxRealName" runat="server" />
        <asp:RadioButtonList ID="RadioButtonListSex" runat="server" />
        <asp:TextBox ID="TextBoxBirthDay" runat="server" />
        <asp:DropDownList ID="DropDownListNation" runat="server" />
        <asp:DropDownList ID="DropDownListPolitics" runat="server" />
    </form>
</body>
</html>
