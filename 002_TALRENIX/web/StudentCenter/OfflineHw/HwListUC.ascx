<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwListUC" %>
<asp:ObjectDataSource ID="ObjectDataSourceHomeworkForStudent" runat="server" OnSelecting="ObjectDataSourceHomeworkForStudent_Selecting" />
