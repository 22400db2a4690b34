<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_Inquiry_QueryList" %>
<asp:Literal ID="ltHtml" runat="server" />
<asp:HyperLink ID="hlMore" runat="server" Text="更多" />
