<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_Controls_MyResourceList" %>
<%-- TODO PageSet1: Ascx_PageSet --%>
<asp:GridView ID="gv_ExchangedResource" runat="server" />
