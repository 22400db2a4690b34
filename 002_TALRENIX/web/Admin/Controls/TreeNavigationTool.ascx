<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Controls_TreeNavigationTool" %>
<asp:Literal ID="ltNavigation" runat="server" />
