<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_WebsiteMessage" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblContent" runat="server" />
