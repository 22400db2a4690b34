<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_WebsiteMessage" %>
<h3><asp:Label ID="lblTitle" runat="server" /></h3>
<p><asp:Label ID="lblContent" runat="server" /></p>
