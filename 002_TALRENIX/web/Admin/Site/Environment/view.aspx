<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Environment_View" %>
<%@ Register Src="~/Admin/Site/Environment/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>环境</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= Operator %>环境</h3>
        <uc1:UserControl ID="UserControl1" runat="server" />
        <p>
            <asp:Button ID="btnAdd" runat="server" Text="添加" CommandName="add" OnClick="btn_ClickHandle" />
            <asp:Button ID="btnUpdate" runat="server" Text="保存" CommandName="edit" OnClick="btn_ClickHandle" />
            <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="delete" OnClick="btn_ClickHandle" OnClientClick="return confirm('确认要删除？');" />
            <asp:Button ID="btnReturn" runat="server" Text="返回" CommandName="return" OnClick="btn_ClickHandle" CausesValidation="false" />
        </p>
    </form>
</body>
</html>
