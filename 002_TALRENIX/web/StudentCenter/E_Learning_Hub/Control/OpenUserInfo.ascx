<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_Control_OpenUserInfo" %>
<ul>
    <li>欢迎您：<asp:Label ID="lblRealName" runat="server" /></li>
    <li>学号：<asp:Label ID="lblOpenStuNo" runat="server" /></li>
    <li><asp:LinkButton ID="LinkButtonLogout" runat="server" Text="退出" OnClick="LinkButtonLogout_Click" /></li>
</ul>
