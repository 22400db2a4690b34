<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_MallManage_Mall_e_PointItemEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分项目</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <p>代码：<asp:TextBox ID="txtPointItemCode" runat="server" /></p>
        <p>名称：<asp:TextBox ID="txtPointItemName" runat="server" /></p>
        <p>命令：<asp:TextBox ID="txtCommandFunc" runat="server" /></p>
        <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
    </form>
</body>
</html>
