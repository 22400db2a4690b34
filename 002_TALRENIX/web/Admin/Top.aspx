<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>后台管理平台</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblUserInfo" runat="server" />
        <asp:DropDownList ID="ddlEnvironments" runat="server" OnSelectedIndexChanged="ddlEnvironments_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lkbtnExit" runat="server" Text="退出" OnClick="lkbtnExit_Click" />
    </form>
</body>
</html>
