<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_WordStation" %>
<ul>
    <li><asp:HyperLink ID="hlDigitalLibrary" runat="server" Text="数字图书馆" Target="_blank" /></li>
    <asp:Literal ID="lblInterface" runat="server" />
</ul>
