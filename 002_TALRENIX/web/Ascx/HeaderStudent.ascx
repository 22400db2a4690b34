<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderStudent" %>
<%@ Register Src="~/Ascx/LogoStudent.ascx" TagName="LogoStudent" TagPrefix="uc1" %>
<div>
    <uc1:LogoStudent ID="LogoStudent1" runat="server" />
    <span><%: strUserName %></span>
    <a href="<%: BBSUrl %>" target="_blank">课程论坛</a>
    <asp:HyperLink ID="hlDigitalLibrary" runat="server" Target="_blank" Text="数字图书馆" />
</div>
