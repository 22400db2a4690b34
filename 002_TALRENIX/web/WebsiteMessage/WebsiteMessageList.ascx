<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_WebsiteMessageList" %>
<asp:GridView ID="gwMessage" runat="server" OnRowDataBound="gwMessage_RowDataBound" />
<asp:HyperLink ID="HyperLinkMessage" runat="server" />
