<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_MallManage_Mall_e_PointUnitEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分单位</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <p>代码：<asp:TextBox ID="txtPointUnitCode" runat="server" /></p>
        <p>名称：<asp:TextBox ID="txtPointUnitName" runat="server" /></p>
        <p>备注：<asp:TextBox ID="txtRemark" runat="server" /></p>
        <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
    </form>
</body>
</html>
