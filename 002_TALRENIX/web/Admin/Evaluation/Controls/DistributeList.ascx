<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Controls_DistributeList" %>
<asp:GridView ID="gw_Distribute" runat="server" OnRowCommand="gw_Distribute_RowCommand" OnRowDeleting="gw_Distribute_RowDeleting" />
