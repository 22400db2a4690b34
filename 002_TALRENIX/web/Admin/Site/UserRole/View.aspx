<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_UserRole_View" %>
<%@ Register Src="~/Admin/Controls/RoleTree.ascx" TagName="RoleTree" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户角色</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= Operator %>用户角色</h3>
        <uc1:RoleTree ID="RoleTree1" runat="server" />
        <p>
            <asp:Button ID="btnUpdate" runat="server" Text="保存" CommandName="edit" OnClick="btn_ClickHandle" />
            <asp:Button ID="btnReturn" runat="server" Text="返回" CommandName="return" OnClick="btn_ClickHandle" />
        </p>
    </form>
</body>
</html>
