<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_MallManage_Mall_r_PointsRuleDetailEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分策略明细</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <p>积分策略：<asp:DropDownList ID="ddlPointRuleName" runat="server" /></p>
        <p>积分项目：<asp:DropDownList ID="ddlPointItemName" runat="server" /></p>
        <p>状态：<asp:DropDownList ID="ddlRuleStatus" runat="server">
            <asp:ListItem Value="1" Text="启用" />
            <asp:ListItem Value="0" Text="停用" />
        </asp:DropDownList></p>
        <p>积分单位：<asp:DropDownList ID="ddlPointUnitName" runat="server" /></p>
        <p>单位积分：<asp:TextBox ID="txtUnitPoints" runat="server" /></p>
        <p>最高积分：<asp:TextBox ID="txtMaxPoints" runat="server" /></p>
        <p>提前天数：<asp:TextBox ID="txtPreDays" runat="server" /></p>
        <p>说明：<asp:TextBox ID="txtRuleExplain" runat="server" TextMode="MultiLine" /></p>
        <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
    </form>
</body>
</html>
