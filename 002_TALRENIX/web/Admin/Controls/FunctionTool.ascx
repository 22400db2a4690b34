<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Controls_FunctionTool" %>
<asp:TreeView ID="treeFuntions" runat="server" />
