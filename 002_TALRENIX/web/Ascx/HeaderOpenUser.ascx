<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderOpenUser" %>
<%@ Register Src="~/Ascx/LogoELStudent.ascx" TagName="LogoELStudent" TagPrefix="uc1" %>
<div>
    <uc1:LogoELStudent ID="LogoELStudent1" runat="server" />
    <span><%: strUserName %></span>
    <asp:HyperLink ID="hlDigitalLibrary" runat="server" Target="_blank" Text="数字图书馆" />
</div>
