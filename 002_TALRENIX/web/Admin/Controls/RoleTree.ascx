<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Controls_RoleTree" %>
<asp:TreeView ID="lsManager" runat="server" OnSelectedNodeChanged="lsManager_SelectedNodeChanged" />
