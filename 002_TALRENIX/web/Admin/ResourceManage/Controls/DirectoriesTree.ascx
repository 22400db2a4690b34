<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_Controls_DirectoriesTree" %>
<asp:TreeView ID="tv_ResourcesTree" runat="server" />
