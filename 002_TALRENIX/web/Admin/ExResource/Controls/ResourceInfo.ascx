<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_Controls_ResourceInfo" %>
<table>
    <tr><td>资源名称</td><td><asp:TextBox ID="txtResourceName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtResourceName" ErrorMessage="请输入资源名称" /></td></tr>
    <tr><td>资源位置</td><td><asp:TextBox ID="txtLocation" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLocation" ErrorMessage="请输入资源位置" /></td></tr>
    <tr><td>资源说明</td><td><asp:TextBox ID="txtResourceDesc" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>兑换积分</td><td><asp:TextBox ID="txtRExPointsScore" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtRExPointsScore" ErrorMessage="请输入兑换积分" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtRExPointsScore" ValidationExpression="^\d+$" ErrorMessage="积分只能是整数" /></td></tr>
    <tr><td>资源类型</td><td><asp:DropDownList ID="ddlResType" runat="server" /></td></tr>
    <tr><td>资源来源</td><td><asp:DropDownList ID="ddlResFrom" runat="server" /></td></tr>
    <tr><td>资源格式</td><td><asp:DropDownList ID="ddlFormat" runat="server" /></td></tr>
    <tr><td>状态</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" Text="启用" Selected="True" />
        <asp:ListItem Value="0" Text="停用" />
    </asp:RadioButtonList></td></tr>
</table>
<asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
