<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Controls_PlateBaseInfo" %>
<table>
    <tr><td>量表名称</td><td><asp:TextBox ID="txtPlateName" runat="server" /></td></tr>
    <tr><td>评价对象</td><td><asp:RadioButtonList ID="rblObject" runat="server" RepeatDirection="Horizontal" /></td></tr>
    <tr><td>状态</td><td><asp:RadioButtonList ID="rblStatus" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" Text="启用" Selected="True" />
        <asp:ListItem Value="0" Text="停用" />
    </asp:RadioButtonList></td></tr>
    <tr><td>重复评价</td><td><asp:RadioButtonList ID="rblRepeat" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" Text="允许" />
        <asp:ListItem Value="0" Text="不允许" Selected="True" />
    </asp:RadioButtonList></td></tr>
    <tr><td>查看结果</td><td><asp:RadioButtonList ID="rblViewResult" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" Text="允许" Selected="True" />
        <asp:ListItem Value="0" Text="不允许" />
    </asp:RadioButtonList></td></tr>
    <tr><td>其他意见</td><td><asp:CheckBox ID="cbOther" runat="server" Text="有" onclick="document.getElementById(this.id.replace('cbOther','txtOtherTitle')).disabled=!this.checked;" />
        <asp:TextBox ID="txtOtherTitle" runat="server" /></td></tr>
    <tr><td>评价项（以逗号分隔）</td><td><asp:TextBox ID="txtAllItems" runat="server" TextMode="MultiLine" /><asp:Label ID="lblAllItems" runat="server" Visible="false" /></td></tr>
</table>
<asp:Button ID="btnSaveBase" runat="server" Text="保存" OnClick="btnSaveBase_Click" />
<asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
