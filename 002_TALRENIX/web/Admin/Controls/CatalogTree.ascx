<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Controls_CatalogTree" %>
<asp:TreeView ID="lsManager" runat="server" OnSelectedNodeChanged="lsManager_SelectedNodeChanged" />
