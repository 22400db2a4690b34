<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_MasterPageHeader" %>
<div class="systemlogoSt<%: strLogo %>">
    <span><%: strUserName %></span>
    <a href="<%: BBSUrl %>" target="_blank">课程论坛</a>
    <asp:HyperLink ID="hlDigitalLibrary" runat="server" Target="_blank" Text="数字图书馆" />
</div>
