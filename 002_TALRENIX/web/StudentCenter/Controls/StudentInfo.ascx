<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentInfo" %>
<ul>
    <li>欢迎您：<asp:Literal ID="lblRealName" runat="server" />（<asp:Literal ID="lblOpenStuNo" runat="server" />）</li>
    <li><a href="<%= ResolveUrl("~/StudentCenter/WebsiteMessage/StudentWebsiteMessageList.aspx") %>" target="mainFrame">未读消息：<asp:Literal ID="lblMessage" runat="server" /></a></li>
    <asp:Literal ID="MyPoints" runat="server" />
    <li><asp:LinkButton ID="LinkButtonLogout" runat="server" Text="退出" OnClick="LinkButtonLogout_Click" /></li>
</ul>
