<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_Controls_ResourseForExchange" %>
<%-- TODO PageSet1: Ascx_PageSet --%>
<asp:GridView ID="gv_Resource" runat="server" OnRowDeleting="gv_Resource_RowDeleting" OnRowCommand="gv_Resource_RowCommand" />
